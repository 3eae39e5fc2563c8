// Stand-in for the host program's protocol tools: not the platform's own code.
using System;
using System.Collections.Generic;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.Host
{
    /// <summary>
    /// A protocol tool (the host's link to a PLC or robot): it prints each command it is given
    /// and keeps them in Received, in the order they came.
    /// </summary>
    public class DvProtocol : DvPtBase
    {
        public readonly List<PtlCommond> Received = new List<PtlCommond>();

        public DvProtocol(ToolProperty tPy)
        {
            ToolPty = tPy;
            Name = tPy.ToolName;
        }

        public override void SendResult(PtlCommond cmd)
        {
            Received.Add(cmd);
            Console.WriteLine(Name + " <- CmdID=" + cmd.CmdID + " CmdV1=" + cmd.CmdV1 + " CmdV2=" + cmd.CmdV2 + " CmdTrigger=" + cmd.CmdTrigger);
        }

        public override void InitializeResultData()
        {
            ResultDataDictIni();
        }

        public override void Execute()
        {
            ToolPty.ToolState = true;
        }

        public override void Release()
        {
        }

        public override string ShowText
        {
            get { return "收到命令 " + Received.Count; }
        }

        public override void LoadParameters(XmlNode xNode)
        {
            InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {
        }

        public override void DuplicateTool(string sltName)
        {
            InitializeResultData();
        }

        public override bool ShowPropertyDlg(string frmText)
        {
            return false;
        }

        public override void UpdateInVarName(string RmName)
        {
        }

        public override void InitializeAddTool()
        {
            InitializeResultData();
        }
    }
}
