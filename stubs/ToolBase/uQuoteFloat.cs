// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System.Globalization;
using System.Xml;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// One numeric reference: a uQuoteOne for a number, a constant or another tool's result.
    /// Its statics save and load a fixed set of such references as child elements.
    /// </summary>
    public class uQuoteFloat : uQuoteOne
    {
        public uQuoteFloat()
        {
            yQuote = QuoteType.ConstNum;
        }

        /// <summary>
        /// Writes one &lt;Pty TlName RstName InstTxt ValueF IsForLoop/&gt; child per reference,
        /// in order.
        /// </summary>
        public static void SaveParameters(XmlElement xEl, PropertyPath[] ptys)
        {
            foreach (var pty in ptys)
            {
                pty.Save((XmlElement)xEl.AppendChild(xEl.OwnerDocument.CreateElement("Pty")), "ValueF");
            }
        }

        /// <summary>
        /// Reads the children SaveParameters wrote into the references, in order; children past
        /// the end of the array are ignored. A numeric constant is read as a float.
        /// </summary>
        public static void LoadParameters(XmlNode xNode, PropertyPath[] ptys)
        {
            int i = 0;
            foreach (XmlNode node in xNode.ChildNodes)
            {
                var el = node as XmlElement;
                if (el == null) continue;
                if (i >= ptys.Length) break;
                var pty = ptys[i++];
                pty.Load(el, "ValueF");
                float f;
                if (float.TryParse((string)pty.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) pty.Value = f;
            }
        }
    }
}
