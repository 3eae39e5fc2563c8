// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
namespace BelnoTor.ToolBase
{
    /// <summary>A point.</summary>
    public struct PointF2
    {
        public float X { get; set; }
        public float Y { get; set; }

        public PointF2(float x, float y) : this()
        {
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            return X + "," + Y;
        }
    }

    /// <summary>A point with an angle R.</summary>
    public struct PointF3
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float R { get; set; }

        public PointF3(float x, float y, float r) : this()
        {
            X = x;
            Y = y;
            R = r;
        }

        public override string ToString()
        {
            return X + "," + Y + "," + R;
        }
    }
}
