// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>A line from (X1, Y1) to (X2, Y2).</summary>
    public struct LineF2
    {
        public float X1 { get; set; }
        public float Y1 { get; set; }
        public float X2 { get; set; }
        public float Y2 { get; set; }

        public LineF2(float x1, float y1, float x2, float y2) : this()
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
        }

        /// <summary>"x1,y1,x2,y2".</summary>
        public override string ToString()
        {
            return X1 + "," + Y1 + "," + X2 + "," + Y2;
        }
    }

    /// <summary>A circle: centre (X, Y) and radius R.</summary>
    public struct CircleF
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float R { get; set; }

        public CircleF(float x, float y, float r) : this()
        {
            X = x;
            Y = y;
            R = r;
        }

        /// <summary>"x,y,r".</summary>
        public override string ToString()
        {
            return X + "," + Y + "," + R;
        }
    }
}
