// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections.Generic;
using System.Xml;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// One piece of a file path composed of pieces: a constant text, or another tool's result
    /// as text. A path is its pieces' texts joined in list order.
    /// </summary>
    public class PathBase
    {
        public PathBase()
        {
            QtData = new PropertyPath();
        }

        public PropertyPath QtData { get; set; }

        /// <summary>The piece's text now: the constant, or the result read through the path.</summary>
        public string GetPathName(Dictionary<string, DvTsBase> toolInst)
        {
            return QtData.ValueS(toolInst);
        }

        /// <summary>Writes one &lt;Path&gt; child per piece.</summary>
        public static void SaveParameters(XmlElement el, List<object> list)
        {
            foreach (PathBase pb in list)
            {
                var item = (XmlElement)el.AppendChild(el.OwnerDocument.CreateElement("Path"));
                item.SetAttribute("TlName", pb.QtData.ToolName);
                item.SetAttribute("RstName", pb.QtData.ResultName);
                item.SetAttribute("InstTxt", pb.QtData.InstanceTxt);
                item.SetAttribute("Value", Convert.ToString(pb.QtData.Value));
                item.SetAttribute("IsForLoop", pb.QtData.IsForLoop.ToString());
            }
        }

        /// <summary>Appends a piece to the list for each &lt;Path&gt; child.</summary>
        public static void LoadParameters(XmlNode node, List<object> list)
        {
            foreach (XmlElement item in node.SelectNodes("Path"))
            {
                var pb = new PathBase();
                pb.QtData.ToolName = item.GetAttribute("TlName");
                pb.QtData.ResultName = item.GetAttribute("RstName");
                pb.QtData.InstanceTxt = item.GetAttribute("InstTxt");
                pb.QtData.Value = item.GetAttribute("Value");
                pb.QtData.IsForLoop = item.GetAttribute("IsForLoop") == bool.TrueString;
                list.Add(pb);
            }
        }
    }
}
