// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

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
            return ToString("", ",");
        }

        public string ToString(string fmt)
        {
            return ToString(fmt, ",");
        }

        public string ToString(string fmt, string sep)
        {
            return X.ToString(fmt) + sep + Y.ToString(fmt);
        }

        /// <summary>
        /// Reads a point from a PointF2, PointF3 or RdBase, a dictionary with X and Y (as JSON
        /// gives), or "x,y" text; false, with p unchanged, when it cannot.
        /// </summary>
        public static bool TryParse(object o, ref PointF2 p)
        {
            float[] v = PointText.Read(o, 2);
            if (v == null) return false;
            p = new PointF2(v[0], v[1]);
            return true;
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
            return ToString("", ",");
        }

        public string ToString(string fmt)
        {
            return ToString(fmt, ",");
        }

        public string ToString(string fmt, string sep)
        {
            return X.ToString(fmt) + sep + Y.ToString(fmt) + sep + R.ToString(fmt);
        }

        /// <summary>
        /// Reads a point from a PointF3 or RdBase, a dictionary with X, Y and R (as JSON gives),
        /// or "x,y,r" text; false, with p unchanged, when it cannot.
        /// </summary>
        public static bool TryParse(object o, ref PointF3 p)
        {
            float[] v = PointText.Read(o, 3);
            if (v == null) return false;
            p = new PointF3(v[0], v[1], v[2]);
            return true;
        }
    }

    internal static class PointText
    {
        /// <summary>The first <paramref name="count"/> coordinates X, Y, R of a point value, or null.</summary>
        public static float[] Read(object o, int count)
        {
            float[] v = null;
            if (o is PointF2) v = new[] { ((PointF2)o).X, ((PointF2)o).Y };
            else if (o is PointF3) v = new[] { ((PointF3)o).X, ((PointF3)o).Y, ((PointF3)o).R };
            else if (o is RdBase) v = new[] { ((RdBase)o).X, ((RdBase)o).Y, ((RdBase)o).R };
            else if (o is IDictionary<string, object>)
            {
                var d = (IDictionary<string, object>)o;
                var keys = new[] { "X", "Y", "R" }.Take(count);
                if (keys.All(d.ContainsKey)) v = keys.Select(k => ValueConvert.ToFloat(d[k])).ToArray();
            }
            else if (o is string)
            {
                var parts = ((string)o).Split(',');
                float f;
                if (parts.Length == count && parts.All(s => float.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out f)))
                    v = parts.Select(s => float.Parse(s, NumberStyles.Float, CultureInfo.CurrentCulture)).ToArray();
            }
            return v != null && v.Length >= count ? v.Take(count).ToArray() : null;
        }
    }
}
