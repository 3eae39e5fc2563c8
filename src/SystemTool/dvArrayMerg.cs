/*
 * Combines configured input values into a list of RdBase records and publishes that list, its
 * count and a pass flag as named results. When IsMergData is set, Execute pairs two referenced
 * arrays element by element through MergeData. Otherwise it reads one referenced RdBase list and
 * turns each consecutive pair of points into a midpoint and angle. LoadParameters and
 * DuplicateTool fill in the configuration and then call InitializeResultData, so results exist
 * before the first Execute. DictAry is shared by Execute, MergeData and ShowText and is rebuilt on
 * every run.
 */
using System;
using System.Collections.Generic;
using BelnoTor.ToolBase;
using System.Xml;

namespace BelnoTor.SystemTool
{
    /// <summary>
    /// 两个数组合并
    /// </summary>
    public class dvArrayMerg : DvTsBase
    {
        /// <summary>
        /// The member names double as result keys: each is passed through ToString() to
        /// SetResultData, so renaming a member renames the published result.
        /// </summary>
        private enum PropertyRst
        {
            判定值,
            数值个数,
            合并点集,
            数据数组XYR,
            数据数组X,
            数据数组Y,
            数据数组角度
        }
        /// <summary>
        /// Gives the result names in declaration order, taken from the enum through Enum.GetNames.
        /// </summary>
        public static string[] PropertyNames { get { return Enum.GetNames(typeof(PropertyRst)); } }

        #region 属性 
        /// <summary>
        /// Selects the MergeData branch; a value matching neither case there yields no records and
        /// a false state.
        /// </summary>
        public QuoteType QType;//合并点还是合并数值
        /// <summary>
        /// Holds the records from the latest Execute and is published under 合并点集.
        /// </summary>
        public List<RdBase> DictAry;//合并后的数组
   
        /// <summary>
        /// Names the first source: the first array when merging, or the RdBase point list in
        /// pairing mode.
        /// </summary>
        public PropertyPath PtyAry1 ;
        public PropertyPath PtyAry2 ;

        /// <summary>
        /// Chooses between array merging (true) and point-pair midpoints (false); it is stored
        /// under the attribute name IsDynLen.
        /// </summary>
        public bool IsMergData;//是否合并数据

        /// <summary>
        /// Records the InstIdx seen at the end of the latest Execute.
        /// </summary>
        private int LastIndex;

        #endregion

        //实例化
        public dvArrayMerg(ToolProperty tPy)
        {
            // Starts in 数组_数值 mode with an empty record list and a detection count of zero.
            ToolPty = tPy;
            Name = tPy.ToolName;
            DetectionNumber = 0;
           
            PtyAry1 = new PropertyPath();
            PtyAry2 = new PropertyPath(0f);
            DictAry = new List<RdBase>();
            QType = QuoteType.数组_数值;


        }


        //------------------------------
        public override void InitializeResultData()
        {
            // Publishes default results (false verdict, current DetectionNumber, empty list) and
            // sets ToolState to false before any run.
            ResultDataDictIni();
            if (DictAry == null)
                DictAry = new List<RdBase>();
            else
                DictAry.Clear();

            int NoV = PropertyNames.Length;
            ToolPty.ToolState = false;
            SetResultData(PropertyRst.判定值.ToString(), false);
            SetResultData(PropertyRst.数值个数.ToString(), DetectionNumber);
            SetResultData(PropertyRst.合并点集.ToString(), DictAry);
       
            SetResultDataIni();
        }
        public void SetResultDataIni()
        {
            // Re-registers the four array results with values from GenInstanceDict before Execute
            // writes indexed entries into them.
            SetResultData(PropertyRst.数据数组XYR.ToString(), GenInstanceDict(QuoteType.XYR));
            SetResultData(PropertyRst.数据数组X.ToString(), GenInstanceDict(QuoteType.数值));
            SetResultData(PropertyRst.数据数组Y.ToString(), GenInstanceDict(QuoteType.数值));
            SetResultData(PropertyRst.数据数组角度.ToString(), GenInstanceDict(QuoteType.数值));
        }
 
      
        /// <summary>
        /// Clears DictAry first, so a failed merge leaves it empty rather than holding the previous
        /// run's records.
        /// </summary>
        private bool MergeData()
        {
            DictAry.Clear();
            bool isMerged = false;
            float[] Aary1 ;
            float[] Aary2;
            switch (QType)
            {
                case QuoteType.数组_数值:
                  Aary1 = this.PtyAry1.ValueObj(toolInst) as float[];
                  Aary2 = this.PtyAry2.ValueObj(toolInst) as float[];
                    // Requires both sources to resolve to float[] of equal length; a wrong type
                    // gives null through as, and lengths 3 and 4 fail with no records.
                    isMerged = Aary1 != null&&Aary2 != null&&Aary2.Length == Aary1.Length;
                    if (isMerged)
                    {
                        for (int i = 0; i < Aary2.Length; i++)
                        {
                     
                            // Each record keeps its position i, with the first array as X, the
                            // second as Y and 0 for the third value.
                            DictAry.Add(new RdBase(i, Aary1[i],Aary2[i], 0));
                        }
                    }
                    break;
                case QuoteType.数组_XYR:
                    PointF2[] BAry1 = this.PtyAry1.ValueObj(toolInst) as PointF2[];
                    Aary2 = this.PtyAry2.ValueObj(toolInst) as float[];

                    // The first source must be a PointF2[] and the second a float[] of the same
                    // length.
                    isMerged = (BAry1 != null) && Aary2 != null && Aary2.Length == BAry1.Length;
                    if (isMerged)
                    {
                        for (int i = 0; i < Aary2.Length  ; i++)
                        {
                      
                            // Point i supplies X and Y, and the float at i supplies the third
                            // value.
                            DictAry.Add(new RdBase(i, BAry1[i].X, BAry1[i].Y, Aary2[i]));
                        }
                    }
                    break;

            }
      
            return isMerged;
        }
      
        //释放资源
        public override void Release()
        {
        
        }
        //显示文本
        public override string ShowText
        {
            get
            {
                // Produces the count followed by " |" and each record's text, for example "2 |a
                // |b" for two records.
                string Msg = DetectionNumber.ToString();
                foreach (var item in DictAry)
                {
                    Msg += " |" + item.ToString();
                }
                   
                return Msg;
            }
        }

        //运行
        public override void Execute()
        {
          
            // Times the whole run with the shared stopwatch; EspTime ends in whole milliseconds.
            EspTime = 0;
            swh.Reset();
            swh.Start();
           
            
            if (IsMergData)
            {
                ToolPty.ToolState = MergeData();
                DetectionNumber = DictAry.Count;
                SetResultDataIni();
                SetResultData(PropertyRst.合并点集.ToString(), DictAry);
                // Only the XYR array is filled in merge mode, one PointF3 per record at its index.
                for (int k = 0; k < DictAry.Count; k++)
                {
                    SetResultData(PropertyRst.数据数组XYR.ToString(), k,
                        new PointF3(DictAry[k].X, DictAry[k].Y, DictAry[k].R));
                }
            }
            else
            {
                // A missing source or any type other than List<RdBase> sets the state to false and
                // leaves DetectionNumber unchanged.
                List<RdBase> points = PtyAry1.ValueObj(toolInst) as List<RdBase>;
                ToolPty.ToolState =points!=null;
                if (ToolPty.ToolState)
                {

                    // Integer division pairs points 0–1, 2–3 and so on; with five points K is 2
                    // and the fifth point is ignored.
                    int K = points.Count/2;
                    DetectionNumber = K;
                    SetResultDataIni();
                    DictAry.Clear();
                    
                    for (int i = 0; i < K; i++)
                    {
                        // The midpoint of (0,0) and (2,2) is (1,1).
                        float x = (points[i*2].X+ points[i*2 + 1].X) / 2;
                        float y = (points[i*2].Y+ points[i*2 + 1].Y) / 2;
                        // Atan2 of the pair's dy and dx is converted to degrees in the range -180
                        // to 180; from (0,0) to (2,2) it gives 45.
                        float deg =(float)(Math.Atan2(points[i*2 + 1].Y- points[i*2].Y, points[i*2+1].X- points[i*2].X )*180 / Math.PI);
                        DictAry.Add(new RdBase(i, x, y, deg));
                        SetResultData(PropertyRst.数据数组XYR.ToString(), i, new PointF3(x, y, deg));
                        SetResultData(PropertyRst.数据数组X.ToString(), i,x);
                        SetResultData(PropertyRst.数据数组Y.ToString(), i, y);
                        SetResultData(PropertyRst.数据数组角度.ToString(), i, deg);
                    }
                    SetResultData(PropertyRst.合并点集.ToString(), DictAry);
                }
            }
            // Both modes end by publishing the count and the verdict, so these two results always
            // reflect the latest run.
            SetResultData(PropertyRst.数值个数.ToString(), DetectionNumber);
            SetResultData(PropertyRst.判定值.ToString(), ToolPty.ToolState);

            LastIndex = InstIdx;
            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }
        //加载参数
        public override void LoadParameters(XmlNode xNode)
        {
            // Unknown attributes are ignored, and attributes that are absent keep their current
            // values.
            int Cnx = xNode.Attributes.Count;
            for (int i = 0; i < Cnx; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
          
                    // Both QType and QType1 are accepted on load, but SaveParameters writes only
                    // QType1.
                    case "QType":
                    case "QType1": QType = (QuoteType)Convert.ToInt32(xNode.Attributes[i].Value); break;
              
                    case "DetectionNumber": DetectionNumber = Convert.ToInt32(xNode.Attributes[i].Value); break;
                    case "IsDynLen": IsMergData = Convert.ToBoolean(xNode.Attributes[i].Value); break;
                    case "TlNameAry": PtyAry1.ToolName = xNode.Attributes[i].Value; break;
                    case "RstNameAry": PtyAry1.ResultName = xNode.Attributes[i].Value; break;
                    case "InstTxtAry": PtyAry1.InstanceTxt = xNode.Attributes[i].Value; break;
                    case "ValueAry": PtyAry1.Value = xNode.Attributes[i].Value;  break;
                    case "IsForLoop": PtyAry1.IsForLoop = Convert.ToBoolean(xNode.Attributes[i].Value); break;
                    case "TlNameAry2": PtyAry2.ToolName = xNode.Attributes[i].Value; break;
                    case "RstNameAry2": PtyAry2.ResultName = xNode.Attributes[i].Value; break;
                    case "InstTxtAry2": PtyAry2.InstanceTxt = xNode.Attributes[i].Value; break;
                    case "ValueAry2": PtyAry2.Value = xNode.Attributes[i].Value; break;
                }
                
            }
            // Rebuilds the result entries after the settings are loaded.
            InitializeResultData();
        }
        public override void DuplicateTool(string sltName)
        {
            // Copies settings only from a tool of the same type found under sltName; otherwise
            // nothing is copied, but results are still reset.
            if (this.toolInst.ContainsKey(sltName))
            {
                dvArrayMerg tool = this.toolInst[sltName] as dvArrayMerg;
            
                if (tool != null)
                {
                    PtyAry1 = tool.PtyAry1.Clone();
                    PtyAry2 = tool.PtyAry2.Clone();
                    DetectionNumber = tool.DetectionNumber;
                    QType = tool.QType;
                    IsMergData = tool.IsMergData;
                }
                tool = null;
            }
            InitializeResultData();
        }

        //保存参数
        public override void SaveParameters(XmlElement xEl)
        {
           
            // Each attribute written here matches a case in LoadParameters, so the saved settings
            // load back the same way.
            xEl.SetAttribute("QType1", ((int)QType).ToString());
        
            xEl.SetAttribute("DetectionNumber", DetectionNumber.ToString());
            //------------
            xEl.SetAttribute("IsDynLen", (IsMergData).ToString());
            xEl.SetAttribute("TlNameAry", PtyAry1.ToolName.ToString());
            xEl.SetAttribute("RstNameAry", PtyAry1.ResultName.ToString());
            xEl.SetAttribute("InstTxtAry", PtyAry1.InstanceTxt.ToString());
            xEl.SetAttribute("ValueAry", PtyAry1.Value.ToString());
            xEl.SetAttribute("IsForLoop", (PtyAry1.IsForLoop).ToString());
            xEl.SetAttribute("TlNameAry2", PtyAry2.ToolName.ToString());
            xEl.SetAttribute("RstNameAry2", PtyAry2.ResultName.ToString());
            xEl.SetAttribute("InstTxtAry2", PtyAry2.InstanceTxt.ToString());
            xEl.SetAttribute("ValueAry2", PtyAry2.Value.ToString());
        }
        //属性设置界面
        public override bool ShowPropertyDlg(string frmText)
        {
            // Returns true only when the dialog closes with OK, and disposes the form in both
            // cases.
            FrmArrayMg frm = new FrmArrayMg(this);
            FormText = frmText;
            var r = frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            frm.Dispose();
            return r;
        }

        //名称修改后连带修改关联属性
        public override void UpdateInVarName(string RmName)
        {
            // Any source that refers to the tool named RmName is reset through Initialize; both
            // sources are checked on their own, so both can be reset.
            if (PtyAry2.ToolName.Equals(RmName))
            {
                PtyAry2.Initialize();
           
            }
         
            if (PtyAry1.ToolName.Equals(RmName))
            {
                PtyAry1.Initialize();
               
            }
           
        }

        //--------------显示赋值类操作---------------------------       
        /// <summary>
        /// 添加工具后执行
        /// </summary>
        public override void InitializeAddTool()
        {
            // A newly added tool gets the same default results as a loaded one.
            InitializeResultData();
        }
    }
}
