/*
 * On each Execute, builds one command record from its settings and a boolean read from another
 * tool. It then hands the record to a named communication tool through SendResult. Its only
 * output, 判定值, is true when that target tool was found and the command was passed on.
 * LoadParameters, SaveParameters and DuplicateTool carry the command type, the second parameter
 * and the two references, InQuote and PtyRst. UpdateInVarName clears a reference whose tool name
 * matches, and the ComboBox helpers fill dialog lists from the command type names and from
 * GenInPTLList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvGenerateCmd
{
    /// <summary>
    /// 生成命令工具类
    /// </summary>
    public class dvGenCmd : DvTsBase
    {
        /// <summary>
        /// 命令结果：判定值
        /// </summary>
        public PropertyPath PtyRst;

        /// <summary>
        /// 命令参数2
        /// </summary>
        public int cmdV2;

        /// <summary>
        /// 缓存当前发出的命令
        /// </summary>
        private PtlCommond RecCmd;

        /// <summary>
        /// 命令类型
        /// </summary>
        public enum CommondType
        {
            /// <summary>
            /// Execute maps 定位 and 计算点胶位置 to their command IDs; 未选择 sets none.
            /// </summary>
            未选择 = 0,
            定位 = 1,
            /// <summary>
            /// 计算点胶位置
            /// </summary>
            计算点胶位置 = 2
        }

        /// <summary>
        /// 命令类型
        /// </summary>
        public CommondType cmdType;


        /// <summary>
        /// 属性结果列表
        /// </summary>
        public enum PropertyRst
        {
            /// <summary>
            /// 判定值，等待到达返回, T:Ok,F:Block
            /// </summary>
            判定值 = 0,
        }

        /// <summary>
        /// 生成命令工具
        /// </summary>
        public dvGenCmd(ToolProperty tPy)
        {
            Name = tPy.ToolName;
            ToolPty = tPy;
            // InQuote starts with placeholder context text and PtyRst with an empty path; cmdType
            // stays at its default, 未选择.
            InQuote = new PropertyQuote("[未选择]");
            PtyRst = new PropertyPath();
            cmdV2 = 0;
        }

        /// <summary>
        /// 初始化结果
        /// </summary>
        public override void InitializeResultData()
        {
            ResultDataDictIni();//初始化总容器

            // The single output is keyed by the first PropertyRst name and starts false.
            ResultDataDict.Add(PropertyNames[(int)PropertyRst.判定值], false);
        }

        /// <summary>
        /// 初始化通信列表
        /// </summary>
        public void InitializePTLList(ComboBox uCbxCom)
        {
            // Fills the ComboBox from GenInPTLList, with InQuote.Context as the entry to select.
            InitializeToolList(uCbxCom, InQuote.Context, GenInPTLList());
        }

        /// <summary>
        /// 命令类型名称
        /// </summary>
        private static string[] CmdTypeNames
        {
            get
            {
                // Enum.GetNames returns names in value order, which here is also declaration
                // order, so a combo index equals the enum value.
                return Enum.GetNames(typeof(CommondType));
            }
        }

        /// <summary>
        /// 命令类型初始化
        /// </summary>
        /// <param name="uCbxCom"></param>
        public void InitializeCmdType(ComboBox uCbxCom)
        {
            uCbxCom.Items.Clear();
            for (int i = 0; i < CmdTypeNames.Length; i++)
            {
                uCbxCom.Items.Add(CmdTypeNames[i]);
            }
            // Looks up the name of the current cmdType among the names to choose the selection.
            uCbxCom.SelectedIndex = GetDeviceIndex(new List<string>(CmdTypeNames), cmdType.ToString());
        }

        /// <summary>
        /// 属性列表
        /// </summary>
        public static string[] PropertyNames
        {
            get { return Enum.GetNames(typeof(PropertyRst)); }
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public override string ShowText
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 缓存本工具执行结果
        /// </summary>
        public override void Execute()
        {
            EspTime = 0;
            swh.Reset();
            swh.Start();
            // Reset first, so the state ends true only if a target tool receives the command.
            ToolPty.ToolState = false;

            // A new record is built on every run; for 未选择, CmdID keeps whatever value PtlCommond
            // starts with.
            RecCmd = new PtlCommond();
            switch (cmdType)
            {
                case CommondType.定位:
                    RecCmd.CmdID = 20;
                    break;
                case CommondType.计算点胶位置:
                    RecCmd.CmdID = 63;
                    break;
                default:
                    break;
            }
            // CmdV1 encodes the boolean read through PtyRst: 0 when it is true, -1 when false.
            // CmdTrigger is always set to 1.
            RecCmd.CmdV1 = PtyRst.ValueB(toolInst) ? 0 : -1;
            RecCmd.CmdV2 = cmdV2;
            RecCmd.CmdTrigger = 1;
            // The target is looked up by InQuote.ToolName; if it is absent, nothing is sent and
            // the output stays false.
            if (toolInst.ContainsKey(InQuote.ToolName))
            {
                (toolInst[InQuote.ToolName] as DvPtBase).SendResult(RecCmd);//发送判定标志
                ToolPty.ToolState = true;
            }

            // Publishes ToolState as 判定值, true only when the command was handed over.
            SetResultData(dvGenCmd.PropertyRst.判定值.ToString(), ToolPty.ToolState);
            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Release()
        {
        }

        /// <summary>
        /// 加载参数
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            // Attribute names match those SaveParameters writes, and unknown names are ignored.
            // TlName holds the target of InQuote and TlNameRst the source of PtyRst.
            int i = xNode.Attributes.Count;
            for (int j = 0; j < i; j++)
            {
                switch (xNode.Attributes[j].Name)
                {
                    case "cmdType":
                        // cmdType is stored as its integer value; Convert throws on non-numeric
                        // text.
                        cmdType = (CommondType)Convert.ToInt32(xNode.Attributes[j].Value);
                        break;
                    case "cmdV2":
                        cmdV2 = Convert.ToInt32(xNode.Attributes[j].Value);
                        break;
                    case "TlName":
                        InQuote.ToolName = xNode.Attributes[j].Value;
                        break;
                    case "Context":
                        InQuote.Context = xNode.Attributes[j].Value;
                        break;
                    case "TlNameRst":
                        PtyRst.ToolName = xNode.Attributes[j].Value;
                        break;
                    case "RstName":
                        PtyRst.ResultName = xNode.Attributes[j].Value;
                        break;
                    case "InstTxt":
                        PtyRst.InstanceTxt = xNode.Attributes[j].Value;
                        break;
                    default:
                        break;
                }
            }
            InitializeResultData();//初始化结果
        }

        /// <summary>
        /// 复制新增工具
        /// </summary>
        public override void DuplicateTool(string sltName)
        {
            if (toolInst.ContainsKey(sltName))
            {
                dvGenCmd temp = toolInst[sltName] as dvGenCmd;
                // Settings are copied only if the named tool exists and is a dvGenCmd, and both
                // references come from Clone so this tool holds its own objects. The result table
                // is rebuilt in every case.
                if (temp is dvGenCmd)
                {
                    InQuote = temp.InQuote.Clone();
                    PtyRst = temp.PtyRst.Clone();
                    cmdType = temp.cmdType;
                    cmdV2 = temp.cmdV2;
                }
                temp = null;
            }
            InitializeResultData();//初始化结果
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {
            // cmdType is written as an integer so LoadParameters can cast it back.
            xEl.SetAttribute("cmdType", Convert.ToInt32(cmdType).ToString());
            xEl.SetAttribute("cmdV2", cmdV2.ToString());
            xEl.SetAttribute("TlName", InQuote.ToolName);
            xEl.SetAttribute("Context", InQuote.Context);
            xEl.SetAttribute("TlNameRst", PtyRst.ToolName);
            xEl.SetAttribute("RstName", PtyRst.ResultName);
            xEl.SetAttribute("InstTxt", PtyRst.InstanceTxt);
        }

        /// <summary>
        /// 弹出属性对话框
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FrmGenCmd dlgProperty = new FrmGenCmd(this);
            FormText = frmText;
            bool rst = dlgProperty.ShowDialog() == DialogResult.OK;
            dlgProperty.Dispose();
            return rst;
        }

        /// <summary>
        /// 用来更新引用属性
        /// </summary>
        public override void UpdateInVarName(string RmName)
        {
            // Each reference is checked and reset separately, so a tool that is both source and
            // target clears both.
            if (PtyRst.ToolName.Equals(RmName))
            {
                PtyRst.Initialize();
            }
            if (InQuote.ToolName.Equals(RmName))
            {
                InQuote.Initialize();
            }
        }

        /// <summary>
        /// 初始化新增工具
        /// </summary>
        public override void InitializeAddTool()
        {
            InitializeResultData();//初始化结果
        }
    }
}
