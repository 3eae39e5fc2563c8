// Stand-in for the host program's measurement tools: not the platform's own code.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.Host
{
    /// <summary>
    /// A measurement tool: on each run it publishes, for each result listed for it in the job
    /// (&lt;Result Name="..." Values="1.5;2.5"/&gt;), the next value of that list, starting over
    /// after the last one. Values are numbers (float), True/False (bool) or text.
    /// </summary>
    public class DvMeasure : DvTsBase
    {
        readonly Dictionary<string, string[]> values = new Dictionary<string, string[]>();
        int run;

        public DvMeasure(ToolProperty tPy)
        {
            ToolPty = tPy;
            Name = tPy.ToolName;
        }

        public override void InitializeResultData()
        {
            ResultDataDictIni();
            run = 0;
        }

        public override void Execute()
        {
            foreach (var result in values)
            {
                string text = result.Value[run % result.Value.Length];
                float f;
                bool b;
                if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) SetResultData(result.Key, f);
                else if (bool.TryParse(text, out b)) SetResultData(result.Key, b);
                else SetResultData(result.Key, text);
            }
            run++;
            ToolPty.ToolState = true;
        }

        public override void Release()
        {
        }

        public override string ShowText
        {
            get { return string.Join(" ", ResultDataDict.Select(r => r.Key + "=" + r.Value)); }
        }

        public override void LoadParameters(XmlNode xNode)
        {
            values.Clear();
            foreach (XmlElement el in xNode.SelectNodes("Result"))
                values[el.GetAttribute("Name")] = el.GetAttribute("Values").Split(';');
            InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {
            foreach (var result in values)
            {
                var el = (XmlElement)xEl.AppendChild(xEl.OwnerDocument.CreateElement("Result"));
                el.SetAttribute("Name", result.Key);
                el.SetAttribute("Values", string.Join(";", result.Value));
            }
        }

        public override void DuplicateTool(string sltName)
        {
            var source = toolInst[sltName] as DvMeasure;
            if (source != null)
                foreach (var result in source.values) values[result.Key] = result.Value;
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
