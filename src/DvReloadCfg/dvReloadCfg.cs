/*
 * A configuration-reload tool: Execute reads a configuration name through its InImage binding,
 * publishes it as a result, and, when the name is non-empty, raises ReloadCfgNotify to each
 * subscriber without waiting for them. ToolState and the 判定值 result record whether a reload was
 * requested. LoadParameters and SaveParameters store the binding as three XML attributes.
 * DuplicateTool clones the binding from another tool of the same type. Each of these paths
 * re-registers the two result entries through InitializeResultData, which Execute later updates.
 */
namespace BelnoTor.DvReloadCfg
{
    #region 引用命名空间
    using System;
    using System.Windows.Forms;
    using BelnoTor.ToolBase;
    #endregion

    public class dvReloadCfg : DvTsBase
    {
        public event EventHandler<ReloadCfgArgs> ReloadCfgNotify;

        public dvReloadCfg(ToolProperty tPy)
        {
            Name = tPy.ToolName;
            ToolPty = tPy;
            this.cfgName = string.Empty;
        }
        #region 颁布结果数据至子系统
        public override void InitializeResultData()
        {
            ResultDataDictIni();
            // GetNames returns the enum names in declaration order, so index 0 is 判定值 and index 1
            // is 重载配置名. The verdict is registered as true until Execute sets it.
            ResultDataDict.Add(PropertyNames[0], true);
            ResultDataDict.Add(PropertyNames[1], cfgName);
        }
        #endregion

        #region 结果数据定义
        public enum PropertyRst
        {
            判定值,
            重载配置名,
        }
        /// <summary>
        /// The result keys come from PropertyRst, so renaming or reordering its members changes
        /// both the keys and the indexes used with PropertyNames.
        /// </summary>
        public static string[] PropertyNames {
            get { return System.Enum.GetNames(typeof(PropertyRst)); }
        }
        #endregion

        #region ShowText属性
        public override string ShowText
        {
            get { return "重载配置：" + this.cfgName; }
        }
        #endregion

        /// <summary>
        /// 执行工具主算法
        /// </summary>
        public override void Execute()
        {
            this.EspTime = 0.0f;
            this.swh.Reset();
            this.swh.Start();
            // Cleared first so that an empty name leaves the verdict false.
            this.ToolPty.ToolState = false;

            this.cfgName = InImage.ValueS(toolInst);

            // Published even when empty, so the result always holds the latest value read.
            SetResultData(PropertyNames[1], this.cfgName);
            if (!string.IsNullOrEmpty(cfgName))
            {
                // BeginInvoke runs each handler on a thread-pool thread, so Execute does not wait
                // for the reload and the measured time excludes it. BeginInvoke takes one handler
                // at a time.
                foreach (EventHandler<ReloadCfgArgs> notify in ReloadCfgNotify?.GetInvocationList() ?? new Delegate[0])
                    notify.BeginInvoke(null, new ReloadCfgArgs(this.cfgName), null, null);
                this.ToolPty.ToolState = true;
            }

            // True when a reload was requested, false when the name was empty.
            SetResultData(PropertyRst.判定值.ToString(), ToolPty.ToolState);
            this.swh.Stop();
            EspTime = this.swh.ElapsedMilliseconds;
        }
        #region 释放工具
        /// <summary>
        /// 释放工具资源
        /// </summary>
        public override void Release()
        {
        }
        #endregion
        #region 加载/保存属性

        /// <summary>
        /// 加载工具参数
        /// </summary>
        /// <param name="xNode">加载的参数数据集</param>
        public override void LoadParameters(System.Xml.XmlNode xNode)
        {
            int nodeCount = xNode.Attributes.Count;
            string attrName;
            // Unknown attributes are ignored, and a missing attribute leaves that part of the
            // binding unchanged.
            for (int i = 0; i < nodeCount; i++)
            {
                attrName = xNode.Attributes[i].Name;
                switch (attrName)
                {
                    case "TlName":
                        this.InImage.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstName":
                        this.InImage.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstTxt":
                        this.InImage.InstanceTxt = xNode.Attributes[i].Value;
                        break;
                }
            }
            // Re-registers the result entries after the binding is loaded.
            InitializeResultData();
        }

        public override void DuplicateTool(string sltName)
        {
            if (this.toolInst.ContainsKey(sltName))
            {
                // The as-cast yields null when the named tool is another type, and in that case
                // the current binding is kept.
                dvReloadCfg source = toolInst[sltName] as dvReloadCfg;
                if (source != null)
                {
                    // Takes a clone of the source binding rather than sharing its object.
                    this.InImage = source.InImage.Clone();
                }
            }
            InitializeResultData();
        }
        /// <summary>
        /// 保存工具参数
        /// </summary>
        /// <param name="xEl">工具参数XML节点</param>
        public override void SaveParameters(System.Xml.XmlElement xEl)
        {
            // These attribute names must match the cases in LoadParameters, or saved values are
            // not read back.
            xEl.SetAttribute("TlName", this.InImage.ToolName);
            xEl.SetAttribute("RstName", this.InImage.ResultName);
            xEl.SetAttribute("InstTxt", this.InImage.InstanceTxt);
        }
        #endregion
        #region 属性界面接口
        /// <summary>
        /// 显示工具属性对话框
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FrmReloadCfg dlg = new FrmReloadCfg(this);
            this.FormText = frmText;
            // Returns true only when the dialog closes with OK. The dialog is disposed in either
            // case.
            bool isOk = dlg.ShowDialog() == DialogResult.OK;
            dlg.Dispose();
            return isOk;
        }
        public override void UpdateInVarName(string RmName)
        {
            // Clears the binding when it points at the tool named RmName.
            if (this.InImage.ToolName.Equals(RmName))
            { this.InImage.Initialize(); }
        }

        public override void InitializeAddTool()
        {
            InitializeResultData();
        }
        /// <summary>
        /// The name read by the last Execute, shown by ShowText and published as 重载配置名. The
        /// constructor sets it to empty.
        /// </summary>
        private string cfgName;
        #endregion
    }
}
