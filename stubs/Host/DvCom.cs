// Stand-in for the host program's communication tools: not the platform's own code.
using System.Collections.Generic;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.Host
{
    /// <summary>
    /// A communication tool: it receives the lines listed for it in the job
    /// (&lt;Line&gt;12.5,7,OK&lt;/Line&gt;), one at a time. ReadData returns the line received
    /// and not cleared yet; once a reader clears it, the next line arrives. After the last line
    /// nothing more is received.
    /// </summary>
    public class DvCom : DvCmBase
    {
        readonly List<string> lines = new List<string>();
        int next;

        public DvCom(ToolProperty tPy)
        {
            ToolPty = tPy;
            Name = tPy.ToolName;
        }

        public override string ReadData()
        {
            if (Received == "" && next < lines.Count)
                Received = lines[next++];
            return base.ReadData();
        }

        public override void InitializeResultData()
        {
            ResultDataDictIni();
            Received = "";
            next = 0;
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
            get { return "未读行数：" + (lines.Count - next); }
        }

        public override void LoadParameters(XmlNode xNode)
        {
            lines.Clear();
            foreach (XmlElement el in xNode.SelectNodes("Line"))
                lines.Add(el.InnerText);
            InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {
            foreach (string line in lines)
                xEl.AppendChild(xEl.OwnerDocument.CreateElement("Line")).InnerText = line;
        }

        public override void DuplicateTool(string sltName)
        {
            var source = toolInst[sltName] as DvCom;
            if (source != null) lines.AddRange(source.lines);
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
