/*
 * Pulls a data dictionary from another tool in the tool set whose type is 入栈, selected through
 * ptyStack, using an ID read through InImage. Execute asks that tool to run CommonMethods with the
 * ID, then reads its 出栈名称 and 出栈数据 results to fill DataLst and set 判定值 and 堆栈值数. InImage and
 * ptyStack are the two references that the dialog sets, DuplicateTool copies, and SaveParameters
 * and LoadParameters write to XML and read back. Copying or loading resets the result data. Each
 * run is timed into EspTime.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.DvOutStack
{
    /// <summary>
    /// Tool that reads a stack tool's output rather than storing data itself; toolInst, swh and the
    /// result store come from DvTsBase.
    /// </summary>
    public class dvOutStack  : DvTsBase
    {
        //堆栈被引用数据堆栈
        internal Dictionary<string, object> DataLst;
        //数据堆栈结果属性名称
        internal PropertyPath ptyStack;
        //获得堆栈位置数据  true按ID取值，false按堆栈位置取值
        internal bool isByStackID;

        /// <summary>
        /// Starts at 1 in the constructor and is written to and read from XML as the StackNumber
        /// attribute.
        /// </summary>
        public int StackNumber;    //引用最大距第几帧之前的堆栈
        public bool IsNeedClear;   //是否需要清堆栈

        private Object objLock;   //防止重入锁定Execute()方法

        /// <summary>
        /// The member names, turned into strings, are the result keys used with SetResultData and
        /// GetResultString.
        /// </summary>
        public enum PropertyRst
        {
            判定值, 堆栈值数
        }

        /// <summary>
        /// Matched against the stack tool's 出栈名称 result to tell that nothing was returned for the
        /// ID.
        /// </summary>
        public const string EmptyStackId = "堆栈为空";

        private string _curStackId;

        /// <summary>
        /// Creating InImage, ptyStack and DataLst here lets UpdateInVarName, SaveParameters and
        /// Execute read them before any load or copy.
        /// </summary>
        public dvOutStack(ToolProperty tPy)
            : base()
        {
            this.ToolPty = tPy;
            this.Name = tPy.ToolName;
            this.StackNumber = 1;
            this._curStackId = string.Empty;
            this.InImage = new PropertyPath();
            this.DataLst = new Dictionary<string, object>();
            this.ptyStack = new PropertyPath();
            this.objLock = new object();
        }

        public void InitializeToolList(ComboBox uCbxCom)
        {
            // Fills the combo box only with tools of type 入栈, passing the current stack reference
            // text along.
            base.InitializeToolList(uCbxCom, this.ptyStack.ToString(),
                base.GenInToolList(ToolType.入栈));
        }

        public override void Release()
        {

        }

        public override void InitializeResultData()
        {
            // 判定值 starts as true and 堆栈值数 as 0.
            this.SetResultData(PropertyRst.判定值.ToString(), true);
            this.SetResultData(PropertyRst.堆栈值数.ToString(), 0);
        }

        //属性列表     
        public string[] PropertyNames
        {
            get
            {
                return Enum.GetNames(typeof(PropertyRst));
            }
        }

        /// <summary>
        /// 工具名称更改时，扫描工具属性是否变化
        /// </summary>
        /// <param name="RmName">原名称</param>
        public override void UpdateInVarName(string RmName)
        {
            // A reference to a renamed tool would no longer resolve, so it is reset to its initial
            // state.
            if (InImage.ToolName.Equals(RmName))
            {
                InImage.Initialize();
            }
            if (this.ptyStack.ToolName.Equals(RmName))
            {
                this.ptyStack.Initialize();
            }

        }

        //检测工具的显示文本，便于皮肤呈现或数据跟踪
        public override String ShowText
        {
            // Shows the 堆栈值数 result, that is the count of values from the last fetch.
            get { return GetResultString(PropertyRst.堆栈值数.ToString()); }

        }



        /*                                            ///
=====================          初始化工具         ====================================
/*                                              */

        /// <summary>
        /// 引用堆栈的核心方法
        /// </summary>
        public override void Execute()
        {
            //内部计时开始
            this.EspTime = 0;
            // Reset before Start so EspTime covers only this run.
            swh.Reset();
            swh.Start();

            //获取入栈ID
            string strStackID = InImage.ValueS(toolInst);

            string toolStackName = this.ptyStack.ToolName;

            // If the referenced tool is absent or not of type 入栈, DataLst and both results keep
            // their values from the previous run.
            if (toolInst.ContainsKey(toolStackName))
            {
                if (toolInst[toolStackName].ToolPty.Type == ToolType.入栈)
                {
                    // Must run before the results are read, since the 出栈名称 and 出栈数据 results read
                    // next belong to the stack tool.
                    toolInst[toolStackName].CommonMethods(strStackID);

                    // When the stack step popped nothing for this ID, or its result is missing or not
                    // a Dictionary<string, object>, DataLst becomes null: 堆栈值数 is 0 and 判定值 false.
                    this.DataLst = EmptyStackId.Equals(toolInst[toolStackName].GetResultData("出栈名称")) ? null
                        : toolInst[toolStackName].GetResultData("出栈数据") as Dictionary<string, object>;
                    // For example, a returned dictionary with 3 entries gives 堆栈值数 = 3 and 判定值 =
                    // true.
                    SetResultData(PropertyRst.堆栈值数.ToString(), DataLst == null ? 0 : DataLst.Count);
                    SetResultData(PropertyRst.判定值.ToString(), DataLst != null);
                }
            }


            swh.Stop();             //计时结束
            this.EspTime = (float)swh.ElapsedMilliseconds;

        }

        public override void DuplicateTool(string sltName)
        {
            if (toolInst.ContainsKey(sltName))
            {
                // The as-cast gives null when the named tool is another type; then only the result
                // data is reset.
                dvOutStack ts = toolInst[sltName] as dvOutStack; //类型转换，创造符号

                if (ts != null)
                {
                    //复制界面所见操作
                    this.InImage = ts.InImage.Clone();
                    this.ptyStack = ts.ptyStack.Clone();
                }
                ts = null;
            }
            //结果属性初始化
            this.InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {
            // Attribute names here must match the case labels in LoadParameters, or the values are
            // silently dropped on reload.
            xEl.SetAttribute("StackNumber", StackNumber.ToString());
            xEl.SetAttribute("isByStackID", isByStackID.ToString());

            xEl.SetAttribute("TlName", InImage.ToolName);
            xEl.SetAttribute("RstName", InImage.ResultName);
            xEl.SetAttribute("InstTxt", InImage.InstanceTxt);


            xEl.SetAttribute("TlCpk", this.ptyStack.ToolName);
            xEl.SetAttribute("RstCpk", this.ptyStack.ResultName);
            xEl.SetAttribute("InstCpk", this.ptyStack.InstanceTxt);

        }

        public override void LoadParameters(XmlNode xNode)
        {
            int  elemCout = xNode.Attributes.Count;

            // Attributes are matched by name in any order; unknown names fall through to default
            // and are ignored.
            for (int i = 0; i < elemCout; i++)
            {
                switch (xNode.Attributes[i].Name)
                {
                    case "StackNumber":
                        // Convert.ToInt32 throws a FormatException on non-numeric text, which
                        // would stop loading the remaining attributes.
                        StackNumber = Convert.ToInt32(xNode.Attributes[i].Value);
                        break;
                    case "isByStackID":
                        isByStackID = Convert.ToBoolean(xNode.Attributes[i].Value);
                        break;

                    case "TlName":
                        InImage.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstName":
                        InImage.ResultName = xNode.Attributes[i].Value;
                        break;
                    // Both "Inst" and "InstTxt" set the same instance text, so either attribute
                    // name loads.
                    case "Inst":
                    case "InstTxt":
                        InImage.InstanceTxt = xNode.Attributes[i].Value;
                        break;

                    case "TlCpk":
                        this.ptyStack.ToolName = xNode.Attributes[i].Value;
                        break;
                    case "RstCpk":
                        this.ptyStack.ResultName = xNode.Attributes[i].Value;
                        break;
                    case "InstCpk":
                        this.ptyStack.InstanceTxt = xNode.Attributes[i].Value;
                        break;

                    default:
                        break;
                }
            }

            //结果属性初始化
            this.InitializeResultData();
        }


        /*                                            ///
=====================          工具的属性界面         ====================================
/*                                              */
        // 弹出自定义对话框，显示相关属性
        public override bool ShowPropertyDlg(String frmText)
        {
            // The dialog gets this tool so it can edit the references directly; true is returned
            // only when it closes with OK.
            FrmOutStack fom = new FrmOutStack(this);
            this.FormText = frmText;
            bool returnV = fom.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            // Disposed right after ShowDialog, since a modal form is not disposed on close.
            fom.Dispose();
            return returnV;
        }

        public override void InitializeAddTool()
        {
            this.InitializeResultData();
        }

    }
}
