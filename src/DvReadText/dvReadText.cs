/*
 * Holds a list of points (number, X, Y, state) and publishes them as named result entries that
 * other tools can reference. InitializeResultData rebuilds those entries from InData: a verdict,
 * the point count, the whole list, per-index X, Y and XY values, and one text entry per point.
 * LoadParameters, DuplicateTool, InitializeAddTool and RefreshResultData each end by calling it,
 * so the published results follow InData after those calls. SaveParameters writes the attributes
 * and A-prefixed child elements that LoadParameters reads back.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvReadText
{
    public class dvReadText : DvTsBase
    {
        #region 参数定义
        /// <summary>
        /// InitializeResultData reads PropertyNames[0] and [1] by position, so the order of these
        /// names is part of how results are looked up.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            数据个数,
            数据集,
            X,
            Y,
            XY,
            单项数据
        }
        public string[] PropertyNames
        {
            get
            {
                List<string> propertyNames = new List<string>();
                propertyNames.Add(PropertyRst.判定值.ToString());
                propertyNames.Add(PropertyRst.数据个数.ToString());
                propertyNames.Add(PropertyRst.数据集.ToString());
                propertyNames.Add(PropertyRst.X.ToString());
                propertyNames.Add(PropertyRst.Y.ToString());
                propertyNames.Add(PropertyRst.XY.ToString());
                propertyNames.Add(PropertyRst.单项数据.ToString());
                // The list is rebuilt on every get and has 7 + InData.Count names. With 3 points,
                // 单项数据0, 单项数据1 and 单项数据2 sit at indices 7 to 9, after the seven fixed names.
                for (int i = 0; i < InData.Count; i++)
                {
                    propertyNames.Add(PropertyRst.单项数据.ToString() + i.ToString());
                }
                return propertyNames.ToArray();
            }
        }
        /// <summary>
        /// 导入数据的存储路径
        /// </summary>
        public string ReadPath;
        /// <summary>
        /// 导入数据分隔符
        /// </summary>
        public string Separator;
        /// <summary>
        /// 导入的数据集
        /// </summary>
        public List<RdBase> InData;
        #endregion 参数定义  

        /// <summary>
        /// SaveParameters names point elements A0, A1 and so on, and LoadParameters accepts any
        /// child element whose name starts with this prefix.
        /// </summary>
        private const string Prefix = "A";
        public dvReadText(ToolProperty tPy)
        {
            //工具属性
            Name = tPy.ToolName;
            ToolPty = tPy;
            //工具参数
            Separator = ",";
            // InData starts empty, so the first InitializeResultData call fills it with
            // DetectionNumber blank points.
            InData = new List<RdBase>() { };
        }
        #region 执行函数
        /// <summary>
        /// 初始化结果数据参数
        /// </summary>
        public override void InitializeResultData()
        {
            ResultDataDictIni();
            // With no points, DetectionNumber blank points are created so that every index has a
            // value to publish. Otherwise DetectionNumber is overwritten with the list's count, so
            // the loaded points decide how many entries exist.
            if (InData.Count == 0)
            {
                for (int i = 0; i < DetectionNumber; i++)
                {
                    InData.Add(new RdBase());
                }
            }
            else
            {
                //如果有初值，那么检查点个数是否一致。
                DetectionNumber = InData.Count;
            }
            // The verdict is set to true with no condition here.
            ResultDataDict.Add(PropertyNames[0], true);//判定结果
            ResultDataDict.Add(PropertyNames[1], InData.Count);//数据个数
            ResultDataDict.Add(PropertyRst.数据集.ToString(), InData);//数据集 
            //注册现有角点结果，用于引用匹配
            SetResultData(PropertyRst.X.ToString(), GenInstanceDict(QuoteType.Double1));
            SetResultData(PropertyRst.Y.ToString(), GenInstanceDict(QuoteType.Double1));
            SetResultData(PropertyRst.XY.ToString(), GenInstanceDict(QuoteType.PointF2));
            // The offset 7 skips the fixed names, so point i is published under
            // PropertyNames[i + 7], 单项数据i. Adding a fixed name to PropertyNames shifts every
            // per-point name.
            InitialValue = 7;
            for (int i = 0; i < InData.Count; i++)
            {
                // Point i fills slot i of X, Y and XY, then gets a text entry from
                // InData[i].ToString with "f3" and ",".
                SetResultData(PropertyRst.X.ToString(), i, InData[i].X);
                SetResultData(PropertyRst.Y.ToString(), i, InData[i].Y);
                SetResultData(PropertyRst.XY.ToString(), i, new PointF2(InData[i].X, InData[i].Y));

                //单项数据
                ResultDataDict.Add(PropertyNames[i + InitialValue], InData[i].ToString("f3", ","));
            }
        }
        /// <summary>
        /// 运行之前，数据之间已经建立联系，这些数据共享这些点位结果的名称。然后开始刷新名称值，供之后的工具引用。形成联系
        /// </summary>
        public void RefreshResultData(List<RdBase> tmpData)
        {
            // Only the reference is stored, so later changes the caller makes to tmpData show up
            // in InData.
            InData = tmpData;
            // With no points the set is still replaced, but the published results keep their
            // previous entries.
            if (InData.Count > 0)
            {
                DetectionNumber = InData.Count;
                InitializeResultData();
            }
        }
        public override string ShowText
        {
            get
            {
                // At most five points are listed. With 12 points the text reports 12 and shows
                // XYR0 to XYR4.
                int showpCount = Math.Min(5, InData.Count);
                string strResult = " 数据集点数：" + InData.Count.ToString() + " 前 " + showpCount.ToString() + "点 数据 ";
                for (int i = 0; i < showpCount; i++)
                {
                    strResult += "XYR" + i.ToString() + " " + InData[i].ToString();
                }
                return strResult;
            }
        }

        public override void Execute()
        {
            // Execute does not touch the points; it only sets the tool state and records swh's
            // elapsed time right after the reset.
            swh.Reset();
            ToolPty.ToolState = true;
            EspTime = swh.ElapsedMilliseconds;
        }

        public override void Release()
        {

        }
        #endregion

        #region 通信函数
        public override void LoadParameters(XmlNode xNode)
        {
            // Only Separator and ReadPath are taken from the attributes; others are ignored, and a
            // missing one keeps its current value.
            int size = xNode.Attributes.Count;
            for (int i = 0; i < size; i++)
            {
                var attribute = xNode.Attributes[i];
                switch (attribute.Name)
                {
                    case nameof(Separator):
                        Separator = xNode.Attributes[i].Value; break;
                    case nameof(ReadPath):
                        ReadPath = xNode.Attributes[i].Value; break;
                    default:
                        break;
                }
            }
            // Points are appended to whatever InData already holds, in document order; the number
            // in the element name is not used.
            foreach (XmlNode childNode in xNode.ChildNodes)
            {
                if (childNode.Name.StartsWith(Prefix))
                {
                    RdBase pp = new RdBase();
                    size = childNode.Attributes.Count;
                    for (int i = 0; i < size; i++)
                    {
                        var attribute = childNode.Attributes[i];
                        switch (attribute.Name)
                        {
                            case nameof(pp.No):
                                // int.Parse and float.Parse use the current culture and throw on
                                // malformed text; an attribute that is absent leaves the RdBase
                                // default.
                                pp.No = int.Parse(childNode.Attributes[i].Value); break;
                            case nameof(pp.X):
                                pp.X = float.Parse(childNode.Attributes[i].Value); break;
                            case nameof(pp.Y):
                                pp.Y = float.Parse(childNode.Attributes[i].Value); break;
                            case nameof(pp.State):
                                pp.State = childNode.Attributes[i].Value; break;
                            default:
                                break;
                        }
                    }
                    InData.Add(pp);
                }
            }
            //初始化设置
            InitializeResultData();
        }

        public override void DuplicateTool(string sltName)
        {
            // If the name is unknown or the tool is not a dvReadText, nothing is copied, but the
            // results are still rebuilt from the current InData.
            if (toolInst.ContainsKey(sltName))
            {
                dvReadText pt = toolInst[sltName] as dvReadText;
                if (pt != null)
                {
                    DetectionNumber = pt.DetectionNumber;
                    ReadPath = pt.ReadPath;
                    Separator = pt.Separator;
                    // A new list of cloned points replaces InData, so the two tools do not share
                    // one list.
                    InData = new List<RdBase>();
                    foreach (var rData in pt.InData)
                    {
                        InData.Add(rData.Clone());
                    }
                }
                pt = null;
            }
            InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {
            xEl.SetAttribute(nameof(Separator), Separator);
            xEl.SetAttribute(nameof(ReadPath), ReadPath);
            int subCount = 0;
            foreach (var rData in InData)
            {
                // The post-increment names the first element A0, then A1, and so on in list order.
                XmlElement cEl = xEl.OwnerDocument.CreateElement(Prefix + subCount++.ToString());
                xEl.AppendChild(cEl);
                cEl.SetAttribute(nameof(rData.No), rData.No.ToString());
                // ToString uses the current culture, matching the Parse calls in LoadParameters
                // when both run under the same culture.
                cEl.SetAttribute(nameof(rData.X), rData.X.ToString());
                cEl.SetAttribute(nameof(rData.Y), rData.Y.ToString());
                cEl.SetAttribute(nameof(rData.State), rData.State);
            }
        }

        public override bool ShowPropertyDlg(string frmText)
        {
            FrmSendText frm = new FrmSendText(this);
            // FormText is set before the dialog opens; the result is true only for OK, and the
            // form is disposed either way.
            FormText = frmText;
            bool showResult = frm.ShowDialog() == DialogResult.OK;
            frm.Dispose();
            return showResult;
        }
        #endregion

        #region 其他函数
        public override void UpdateInVarName(string RmName)
        {

        }
        #endregion



        public override void InitializeAddTool()
        {
            // For a newly added tool, InData is empty, so this creates DetectionNumber blank
            // points and publishes them.
            InitializeResultData();
        }
    }
}
