// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections.Generic;
using System.Xml;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// One input of a tool: its source, the value read as text, a description, an operation
    /// code, the value kind and a key.
    /// </summary>
    public class QtDataBase
    {
        public QtDataBase()
        {
            QtData = new PropertyPath();
            Value = "";
            Description = "";
            Key = "";
        }

        public QtDataBase(QuoteType q) : this()
        {
            QType = q;
        }

        public PropertyPath QtData { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public int Operate { get; set; }
        public QuoteType QType { get; set; }
        public string Key { get; set; }

        public QtDataBase Clone()
        {
            var copy = (QtDataBase)MemberwiseClone();
            copy.QtData = QtData.Clone();
            return copy;
        }

        /// <summary>Writes one &lt;Item&gt; child per entry.</summary>
        public static void SaveParameters(XmlElement el, List<QtDataBase> list)
        {
            foreach (var qt in list)
            {
                var item = (XmlElement)el.AppendChild(el.OwnerDocument.CreateElement("Item"));
                qt.QtData.Save(item, "QtValue");
                item.SetAttribute("Value", qt.Value);
                item.SetAttribute("Description", qt.Description);
                item.SetAttribute("Operate", qt.Operate.ToString());
                item.SetAttribute("QType", ((int)qt.QType).ToString());
                item.SetAttribute("Key", qt.Key);
            }
        }

        /// <summary>Appends an entry to the list for each &lt;Item&gt; child.</summary>
        public static void LoadParameters(XmlNode node, List<QtDataBase> list)
        {
            foreach (XmlElement item in node.SelectNodes("Item"))
            {
                var qt = new QtDataBase((QuoteType)Convert.ToInt32(item.GetAttribute("QType")));
                qt.QtData.Load(item, "QtValue");
                qt.Value = item.GetAttribute("Value");
                qt.Description = item.GetAttribute("Description");
                qt.Operate = Convert.ToInt32(item.GetAttribute("Operate"));
                qt.Key = item.GetAttribute("Key");
                list.Add(qt);
            }
        }
    }
}
