/*
 * Keeps a keyed cache of values read from other tools and publishes it as results. In write mode
 * (IsDictIn true), each Execute reads a key through PtyCnt and a value through PtyAry, then stores
 * the pair in DictAry. Once more than DictLen keys are held, it drops the least recently written
 * one, and ListID holds that write order. In read mode, PtyAry must yield another tool's
 * Dictionary<string, object>, which is taken by reference and looked up with the key. When the key
 * is found, SetResultDatas publishes all values as an array typed by QType plus the selected
 * value; InitializeResultData runs after load, duplicate or add so the result slots start empty
 * and typed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.SystemTool
{
    /// <summary>
    /// Uses toolInst, swh, ToolPty and SetResultData to read other tools and publish results.
    /// </summary>
    public class dvDictionary : DvTsBase
    {
        /// <summary>
        /// Chooses the element type for 数据数组 and the cast for 选中数据; Int and Float share the float
        /// path.
        /// </summary>
        public QuoteType QType;
        public PropertyPath PtyAry = null;
        public PropertyPath PtyCnt = null;
        /// <summary>
        /// The cache. In read mode it is replaced by the dictionary another tool publishes, so it
        /// is then shared rather than owned.
        /// </summary>
        public Dictionary<string, object> DictAry = null;
        /// <summary>
        /// Keys in order of last write, oldest first, used only in write mode to pick the entry to
        /// evict.
        /// </summary>
        private List<string> ListID = null;
        /// <summary>
        /// Most entries kept in write mode: with 5, writing a sixth distinct key removes the
        /// oldest. Zero or less removes each entry right after it is written.
        /// </summary>
        public int DictLen = 5;
        /// <summary>
        /// True selects write mode, false read mode; persisted as the IsDictIn attribute.
        /// </summary>
        public bool IsDictIn = false;
        /// <summary>
        /// Key from the last Execute, used for 选中数据 and ShowText.
        /// </summary>
        private string CurID = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tPy"></param>
        public dvDictionary(ToolProperty tPy)
        {
            ToolPty = tPy;
            Name = tPy.ToolName;
            DetectionNumber = 0;
            PtyAry = new PropertyPath();
            PtyCnt = new PropertyPath(0f);
            DictAry = new Dictionary<string, object>();
            CurID = string.Empty;
            DictLen = 5;
            ListID = new List<string>();
        }

        /// <summary>
        /// 初始化结果数据
        /// </summary>
        public override void InitializeResultData()
        {
            //基础数据初始化
            ResultDataDictIni();

            // Clearing in place keeps the same instance that SetResultDataIni publishes, so
            // readers holding the reference see it emptied. In read mode DictAry is the writer's
            // cache, so a new one is taken instead. ListID is cleared with the cache.
            if (DictAry == null || !IsDictIn) DictAry = new Dictionary<string, object>();
            else DictAry.Clear();
            ListID.Clear();

            // The tool reports not-run until Execute sets this true.
            ToolPty.ToolState = false;

            SetResultData(PropertyRst.判定值.ToString(), false);
            SetResultData(PropertyRst.数值个数.ToString(), DetectionNumber);
            SetResultData(PropertyRst.选中数据.ToString(), null);

            // Publishes an empty array of the same element type SetResultDatas later produces, so
            // readers see a consistent type before the first run.
            switch (QType)
            {
                case QuoteType.Bool:
                    SetResultData(PropertyRst.数据数组.ToString(), new bool[0]);
                    break;
                case QuoteType.Int:
                case QuoteType.Float:
                    SetResultData(PropertyRst.数据数组.ToString(), new float[0]);
                    break;
                case QuoteType.Point3:
                    SetResultData(PropertyRst.数据数组.ToString(), new PointF3[0]);
                    break;
                case QuoteType.Point:
                    SetResultData(PropertyRst.数据数组.ToString(), new PointF2[0]);
                    break;
                case QuoteType.String:
                    SetResultData(PropertyRst.数据数组.ToString(), new string[0]);
                    break;
                default:
                    SetResultData(PropertyRst.数据数组.ToString(), new object[0]);
                    break;
            }

            // Publishes the cache reference last, after DictAry may have been replaced above.
            SetResultDataIni();
        }

        /// <summary>
        /// 设置结果数据初始数据
        /// </summary>
        public void SetResultDataIni()
        {
            SetResultData(PropertyRst.缓存数据.ToString(), DictAry);
        }

        public override void SetRoiInstanceIndex(int index)
        {
            base.SetRoiInstanceIndex(index);
        }

        /// <summary>
        /// Needs CurID to be a key of DictAry; Execute checks this before calling.
        /// </summary>
        public void SetResultDatas()
        {
            switch (QType)
            {
                case QuoteType.Bool:
                    List<bool> boolLi = new List<bool>();
                    foreach (object item in DictAry.Values)
                    {
                        boolLi.Add((bool)item);
                    }
                    SetResultData(PropertyRst.数据数组.ToString(), boolLi.ToArray());
                    SetResultData(PropertyRst.选中数据.ToString(), (bool)DictAry[CurID]);
                    break;
                case QuoteType.Int:
                case QuoteType.Float:
                    // Unboxing with (float) requires each stored value to be a boxed float, for
                    // Int too; a boxed int throws InvalidCastException.
                    List<float> intLi = new List<float>();
                    foreach (object item in DictAry.Values)
                    {
                        intLi.Add((float)item);
                    }
                    SetResultData(PropertyRst.数据数组.ToString(), intLi.ToArray());
                    SetResultData(PropertyRst.选中数据.ToString(), (float)DictAry[CurID]);
                    break;
                case QuoteType.Point3:
                    List<PointF3> pt3Li = new List<PointF3>();
                    foreach (object item in DictAry.Values)
                    {
                        pt3Li.Add((PointF3)item);
                    }
                    SetResultData(PropertyRst.数据数组.ToString(), pt3Li.ToArray());
                    SetResultData(PropertyRst.选中数据.ToString(), (PointF3)DictAry[CurID]);
                    break;
                case QuoteType.Point:
                    List<PointF2> ptLi = new List<PointF2>();
                    foreach (object item in DictAry.Values)
                    {
                        ptLi.Add((PointF2)item);
                    }
                    SetResultData(PropertyRst.数据数组.ToString(), ptLi.ToArray());
                    SetResultData(PropertyRst.选中数据.ToString(), (PointF2)DictAry[CurID]);
                    break;
                case QuoteType.String:
                    // Cast<string> throws if a stored value is not a string; null values pass
                    // through.
                    SetResultData(PropertyRst.数据数组.ToString(), DictAry.Values.Cast<string>().ToArray());
                    SetResultData(PropertyRst.选中数据.ToString(), (string)DictAry[CurID]);
                    break;
                default:
                    // Other types publish the values untouched as object[].
                    SetResultData(PropertyRst.数据数组.ToString(), DictAry.Values.ToArray());
                    SetResultData(PropertyRst.选中数据.ToString(), DictAry[CurID]);
                    break;
            }
        }

        /// <summary>
        /// 结果地址名字
        /// </summary>
        public string[] PropertyNames
        {
            // Lists the same names used as result keys.
            get { return Enum.GetNames(typeof(PropertyRst)); }
        }

        /// <summary>
        /// 释放
        /// </summary>
        public override void Release()
        {
        }

        /// <summary>
        /// 显示字符文本
        /// </summary>
        public override string ShowText
        {
            get
            {
                string txt = "字典中无缓存数据。";
                // The key|value pair is shown only when the last key is cached, prefixed according
                // to mode.
                if (DictAry.ContainsKey(CurID))
                {
                    txt = IsDictIn? "最新缓存数据： " : "当前访问数据： ";
                    txt += CurID + "|" + DictAry[CurID].ToString();
                }
                return txt;
            }
        }

        /// <summary>
        /// 执行检测
        /// </summary>
        public override void Execute()
        {
            base.EspTime = 0.0f;
            // Elapsed milliseconds are stored in EspTime at the end.
            swh.Reset(); swh.Start();

            // The key is read as a string from the tool and result PtyCnt points at.
            CurID = PtyCnt.ValueS(toolInst);
            // Set before any lookup, so it stays true even when the key is absent.
            SetResultData(PropertyRst.判定值.ToString(), true);

            if (IsDictIn)
            {
                //字典中有相同ID时，移除第一次赋值*********
                if(DictAry.ContainsKey(CurID))
                {
                    // Rewriting an existing key moves it to the end of ListID, so eviction follows
                    // last write rather than first insert: with A,B,C, writing A again gives
                    // B,C,A.
                    int ind = ListID.IndexOf(CurID);
                    ListID.RemoveAt(ind);
                }
                DictAry[CurID] = PtyAry.ValueObj(toolInst);
                ListID.Add(CurID);
                // Removes only the oldest key per call, from both the cache and ListID.
                if(ListID.Count > DictLen)
                {
                    DictAry.Remove(ListID[0]);
                    ListID.RemoveAt(0);
                }
            }
            else
            {
                // The other tool's dictionary is used by reference; a value of any other type, or
                // null, yields an empty cache so the lookups below still work.
                DictAry = PtyAry.ValueObj(toolInst) as Dictionary<string, object>;
                if(DictAry == null) DictAry = new Dictionary<string, object>();
            }

            // When the key is absent, 数据数组 and 选中数据 keep what the previous run or initialization
            // published; only the count is refreshed.
            if(DictAry.ContainsKey(CurID))
            {
                SetResultDatas();
            }
            SetResultData(PropertyRst.数值个数.ToString(), DictAry.Count);
            ToolPty.ToolState = true;

            swh.Stop();
            base.EspTime = swh.ElapsedMilliseconds;
        }

        /// <summary>
        /// 加载参数
        /// </summary>
        /// <param name="xNode"></param>
        public override void LoadParameters(XmlNode xNode)
        {
            // Attributes are matched by name; unknown ones are ignored and missing ones leave the
            // current value. The plain names feed PtyCnt (key source) and the Ary names feed
            // PtyAry (value source).
            int xLen = xNode.Attributes.Count;
            for (int i = 0; i < xLen; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "QType":
                        // Stored as the enum's integer; Convert.ToInt32 throws on non-numeric
                        // text.
                        QType = (QuoteType)Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "DetectionNumber":
                        DetectionNumber = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "TlName":
                        PtyCnt.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstName":
                        PtyCnt.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstTxt":
                        PtyCnt.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                    case "ValueF":
                        PtyCnt.Value = xNode.Attributes[i].Value;
                        break;
                    case "DictLen":
                        DictLen = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "IsDictIn":
                        IsDictIn = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;

                    case "TlNameAry":
                        PtyAry.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstNameAry":
                        PtyAry.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstTxtAry":
                        PtyAry.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                    case "ValueAry":
                        PtyAry.Value = xNode.Attributes[i].Value;
                        break;
                    case "IsForLoop":
                        PtyAry.IsForLoop = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;
                }
            }

            // Runs after all attributes so the empty 数据数组 matches the loaded QType.
            InitializeResultData();
        }

        /// <summary>
        /// 复制工具
        /// </summary>
        /// <param name="sltName"></param>
        public override void DuplicateTool(string sltName)
        {
            // Copies only settings, and only from a dvDictionary of that name; cached entries are
            // not copied, and the reset below runs even when no match is found.
            if (toolInst.ContainsKey(sltName))
            {
                dvDictionary stdt = toolInst[sltName] as dvDictionary;
                if (stdt != null)
                {
                    PtyCnt = stdt.PtyCnt.Clone();
                    PtyAry = stdt.PtyAry.Clone();
                    DetectionNumber = stdt.DetectionNumber;
                    QType = stdt.QType;
                    DictLen = stdt.DictLen;
                    IsDictIn = stdt.IsDictIn;
                }
                stdt = null;
            }
            InitializeResultData();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="xEl"></param>
        public override void SaveParameters(XmlElement xEl)
        {
            // Writes the attribute names LoadParameters reads, so a saved element loads back to
            // the same settings.
            xEl.SetAttribute("QType", ((int)QType).ToString());
            xEl.SetAttribute("DetectionNumber", DetectionNumber.ToString());
            xEl.SetAttribute("TlName", PtyCnt.ToolName.ToString());
            xEl.SetAttribute("RstName", PtyCnt.ResultName.ToString());
            xEl.SetAttribute("InstTxt", PtyCnt.InstanceTxt.ToString());
            xEl.SetAttribute("ValueF", PtyCnt.Value.ToString());
            xEl.SetAttribute("DictLen", DictLen.ToString());
            xEl.SetAttribute("IsDictIn", IsDictIn.ToString());

            xEl.SetAttribute("TlNameAry", PtyAry.ToolName.ToString());
            xEl.SetAttribute("RstNameAry", PtyAry.ResultName.ToString());
            xEl.SetAttribute("InstTxtAry", PtyAry.InstanceTxt.ToString());
            xEl.SetAttribute("ValueAry", PtyAry.Value.ToString());
            xEl.SetAttribute("IsForLoop", PtyAry.IsForLoop.ToString());
        }

        /// <summary>
        /// 属性显示
        /// </summary>
        /// <returns></returns>
        public override bool ShowPropertyDlg(string frmText)
        {
            FrmDictionary pDlg = new FrmDictionary(this);
            base.FormText = frmText;
            // Returns true only when the dialog closes with OK; the dialog is disposed after it
            // closes.
            bool flag = (pDlg.ShowDialog() == DialogResult.OK);
            pDlg.Dispose();
            return flag;
        }

        /// <summary>
        /// 更新变量名
        /// </summary>
        /// <param name="RmName"></param>
        public override void UpdateInVarName(string RmName)
        {
            // A path whose tool name equals RmName is reset through Initialize, checked for both
            // the key and value source.
            if (PtyCnt.ToolName.Equals(RmName))
            {
                PtyCnt.Initialize();
            }
            if (PtyAry.ToolName.Equals(RmName))
            {
                PtyAry.Initialize();
            }
        }

        /// <summary>
        /// 添加工具成功后执行子类的方法
        /// </summary>
        public override void InitializeAddTool()
        {
            // A newly added tool starts with the same empty results as after loading.
            InitializeResultData();
        }

        //枚举
        private enum PropertyRst
        {
            /// <summary>
            /// Member names, via ToString, are the result keys; renaming one changes the key other
            /// tools must use.
            /// </summary>
            判定值 = 0,
            数值个数,
            缓存数据,
            数据数组,
            选中数据
        }

    }

}
