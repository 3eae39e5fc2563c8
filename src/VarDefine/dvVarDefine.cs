/*
 * Holds one variable in its result data and computes nothing. InitializeResultData resets 判定值 to
 * true and 变量 to false. Loading, duplicating and adding the tool all call it, so the variable
 * starts as false each time. Execute only records an elapsed time, and SaveParameters writes
 * nothing.
 */
using System;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.VarDefine
{
    public class dvVarDefine : DvTsBase
    {
        /// <summary>
        /// Tools PropertyPath
        /// </summary>
        public PropertyPath ptyValue { get; set; }

        public dvVarDefine(ToolProperty tPy)
        {
            this.Name = tPy.ToolName;
            this.ToolPty = tPy;
            this.ptyValue = new PropertyPath();
            this.InImage = new PropertyPath();
        }
        public override void InitializeResultData()
        {
            base.ResultDataDictIni();
            ToolPty.ToolState = true;

            // PropertyNames[0] is 判定值 because Enum.GetNames lists names in value order.
            SetResultData(PropertyNames[0], true);//boolean
            SetResultData(PropertyRst.变量.ToString(), false);
        }
        public enum PropertyRst
        {
            判定值, 变量
        }
        public static String[] PropertyNames
        {
            get
            {
                return Enum.GetNames(typeof(PropertyRst));
            }
        }

        public override string ShowText
        {
            get
            {
                return "变量：" + GetResultData(PropertyRst.变量.ToString());
            }
        }

        public override void Execute()
        {
            // The stopwatch is started and stopped at once, so EspTime measures no work.
            swh.Reset();
            swh.Start();

            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }
        public override void Release()
        {
        }

        public override void LoadParameters(XmlNode xNode)
        {
            InitializeResultData();
        }
        public override void DuplicateTool(string sltName)
        {
            InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {

        }

        public override bool ShowPropertyDlg(string frmText)
        {
            // The dialog is disposed after it closes, and only an OK result returns true.
            FrmVarDefine CfrmVarDefine = new FrmVarDefine(this);
            this.FormText = frmText;
            bool result = CfrmVarDefine.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            CfrmVarDefine.Dispose();
            return result;
        }
        public override void UpdateInVarName(string RmName)
        {
        }

        public override void InitializeAddTool()
        {
            this.InitializeResultData();
        }
    }
}
