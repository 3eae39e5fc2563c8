// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>
    /// One entry of a text a tool sends or receives: its source, value kind and value, number
    /// format, OK/NG words, scaling and the text around it.
    /// </summary>
    public class ComDataBase
    {
        public ComDataBase(int qType)
        {
            QType = (QuoteType)qType;
            QtData = new PropertyPath();
            Value = "";
            sFormat = "f3";
            OK = "OK";
            NG = "NG";
            address = "";
            Rate = 1;
            Head = "";
            Tail = "";
            Descr = "";
        }

        /// <summary>A block of a received text of the kind: 字符串, 数字 or 字符数字混合.</summary>
        public ComDataBase(ItemType type)
            : this((int)(type == ItemType.Int ? QuoteType.数字 : type == ItemType.Float ? QuoteType.字符数字混合 : QuoteType.字符串))
        {
        }

        public PropertyPath QtData { get; set; }
        public QuoteType QType { get; set; }
        public object Value { get; set; }
        /// <summary>Number format, "f" and the decimals.</summary>
        public string sFormat { get; set; }
        public string OK { get; set; }
        public string NG { get; set; }
        public string address { get; set; }
        /// <summary>With IsUseRate, a value becomes value * Rate + Offset.</summary>
        public float Rate { get; set; }
        public float Offset { get; set; }
        public bool IsUseRate { get; set; }
        public string Head { get; set; }
        public string Tail { get; set; }
        public string Descr { get; set; }

        public ComDataBase Clone()
        {
            var copy = (ComDataBase)MemberwiseClone();
            copy.QtData = QtData.Clone();
            return copy;
        }
    }
}
