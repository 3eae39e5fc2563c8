// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>A numbered point record: position X, Y, angle R and a state text.</summary>
    public class RdBase
    {
        public RdBase()
        {
            State = "默认";
        }

        public RdBase(int no, float x, float y, float r) : this()
        {
            No = no;
            X = x;
            Y = y;
            R = r;
        }

        public int No { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float R { get; set; }
        public string State { get; set; }

        /// <summary>"No,X,Y,R".</summary>
        public override string ToString()
        {
            return ToString("", ",");
        }

        /// <summary>No, X, Y and R, the coordinates in the number format, between separators.</summary>
        public string ToString(string fmt, string sep)
        {
            return No + sep + X.ToString(fmt) + sep + Y.ToString(fmt) + sep + R.ToString(fmt);
        }

        public RdBase Clone()
        {
            return (RdBase)MemberwiseClone();
        }
    }
}
