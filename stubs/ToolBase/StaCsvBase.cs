// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>
    /// One column of a data record, or one check of a statistics tool: its source, the value
    /// last read as text, a description (the column title), the value kind, how the value ends
    /// in the record (line break, no trailing separator) and the OK/NG/All counts with the yield.
    /// </summary>
    public class StaCsvBase
    {
        public StaCsvBase()
        {
            QtData = new PropertyPath();
            Value = "";
            Description = "";
        }

        public PropertyPath QtData { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public QuoteType QType { get; set; }
        /// <summary>A line break follows the value.</summary>
        public bool IsUseEnter { get; set; }
        /// <summary>No separator follows the value.</summary>
        public bool IsRemTail { get; set; }
        public int Ok { get; set; }
        public int Ng { get; set; }
        public int All { get; set; }
        /// <summary>Yield in percent.</summary>
        public float OkPercent { get; set; }

        public void ClearStaScv()
        {
            Ok = 0;
            Ng = 0;
            All = 0;
            OkPercent = 0;
        }

        /// <summary>The counts as a separate record, as kept in a statistics file.</summary>
        public StatisticsBase Copy()
        {
            return new StatisticsBase { UsName = Description, ProductOK = Ok, ProductNG = Ng, ProductTotal = All, OKRate = OkPercent };
        }

        public StaCsvBase Clone()
        {
            var copy = (StaCsvBase)MemberwiseClone();
            copy.QtData = QtData.Clone();
            return copy;
        }
    }

    /// <summary>
    /// The counts of one check under the name shown for it, as written to a statistics file
    /// (JSON, JavaScriptSerializer).
    /// </summary>
    public class StatisticsBase
    {
        public string UsName { get; set; }
        public int ProductOK { get; set; }
        public int ProductNG { get; set; }
        public int ProductTotal { get; set; }
        /// <summary>Yield in percent.</summary>
        public float OKRate { get; set; }
    }
}
