// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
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
                pb.QtData.Save(item, "Value");
            }
        }

        /// <summary>Appends a piece to the list for each &lt;Path&gt; child.</summary>
        public static void LoadParameters(XmlNode node, List<object> list)
        {
            foreach (XmlElement item in node.SelectNodes("Path"))
            {
                var pb = new PathBase();
                pb.QtData.Load(item, "Value");
                list.Add(pb);
            }
        }
    }
}
