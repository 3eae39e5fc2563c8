// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// A reference to another tool's result, written "Tool.Result" or "Tool.Result[n]", where
    /// "[n]" picks entry n of an instance dictionary or of an array. With no tool it stands for
    /// the constant Value.
    /// </summary>
    public class PropertyPath
    {
        public string ToolName = "";
        public string ResultName = "";
        /// <summary>"[n]" or "".</summary>
        public string InstanceTxt = "";
        /// <summary>The constant, or the value last read through the path.</summary>
        public object Value = "";
        /// <summary>The loop index drives InstanceTxt.</summary>
        public bool IsForLoop;

        public PropertyPath()
        {
        }

        public PropertyPath(float value)
        {
            Value = value;
        }

        /// <summary>Parses path text as ToString writes it; "" gives an empty path.</summary>
        public PropertyPath(string text)
        {
            text = (text ?? "").Trim();
            int dot = text.IndexOf('.');
            if (dot < 0)
            {
                ToolName = text;
                return;
            }
            ToolName = text.Substring(0, dot);
            ResultName = text.Substring(dot + 1);
            int open = ResultName.LastIndexOf('[');
            if (open >= 0 && ResultName.EndsWith("]"))
            {
                InstanceTxt = ResultName.Substring(open);
                ResultName = ResultName.Substring(0, open);
            }
        }

        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(ToolName); }
        }

        /// <summary>
        /// The value the path stands for, as stored by its tool; Value when the path is empty or
        /// its tool, result or entry is missing. The value read is kept in Value.
        /// </summary>
        public object ValueObj(Dictionary<string, DvTsBase> toolInst)
        {
            DvTsBase tool;
            object value;
            if (IsEmpty || toolInst == null || !toolInst.TryGetValue(ToolName, out tool)
                || !tool.ResultDataDict.TryGetValue(ResultName, out value) || value == null)
            {
                return Value;
            }
            if (InstanceTxt != "")
            {
                var dict = value as Dictionary<string, object>;
                var list = value as IList;
                int index;
                if (dict != null && dict.ContainsKey(InstanceTxt))
                    value = dict[InstanceTxt];
                else if (list != null
                    && int.TryParse(InstanceTxt.Trim('[', ']'), out index) && index >= 0 && index < list.Count)
                    value = list[index];
                else
                    return Value;
            }
            Value = value;
            return value;
        }

        public float ValueF(Dictionary<string, DvTsBase> toolInst)
        {
            return ValueConvert.ToFloat(ValueObj(toolInst));
        }

        public int ValueI(Dictionary<string, DvTsBase> toolInst)
        {
            object value = ValueObj(toolInst);
            double d;
            if (value is bool) return (bool)value ? 1 : 0;
            return ValueConvert.TryDouble(value, out d) ? (int)Math.Round(d) : 0;
        }

        /// <summary>false when the value is empty or no boolean, number or "True"/"False".</summary>
        public bool ValueB(Dictionary<string, DvTsBase> toolInst)
        {
            return ValueConvert.ToBool(ValueObj(toolInst));
        }

        public string ValueS(Dictionary<string, DvTsBase> toolInst)
        {
            return Convert.ToString(ValueObj(toolInst)) ?? "";
        }

        public PropertyPath Clone()
        {
            return (PropertyPath)MemberwiseClone();
        }

        /// <summary>Drops the reference, as when its tool is removed.</summary>
        public void Initialize()
        {
            ToolName = "";
            ResultName = "";
            InstanceTxt = "";
            IsForLoop = false;
        }

        /// <summary>Writes the path as attributes TlName, RstName, InstTxt, IsForLoop and the constant.</summary>
        internal void Save(XmlElement el, string valueName)
        {
            el.SetAttribute("TlName", ToolName);
            el.SetAttribute("RstName", ResultName);
            el.SetAttribute("InstTxt", InstanceTxt);
            el.SetAttribute(valueName, Convert.ToString(Value, CultureInfo.InvariantCulture));
            el.SetAttribute("IsForLoop", IsForLoop.ToString());
        }

        /// <summary>Reads what Save wrote; the constant as text.</summary>
        internal void Load(XmlElement el, string valueName)
        {
            ToolName = el.GetAttribute("TlName");
            ResultName = el.GetAttribute("RstName");
            InstanceTxt = el.GetAttribute("InstTxt");
            Value = el.GetAttribute(valueName);
            IsForLoop = el.GetAttribute("IsForLoop") == bool.TrueString;
        }

        public override string ToString()
        {
            if (IsEmpty) return "";
            return ResultName == "" ? ToolName : ToolName + "." + ResultName + InstanceTxt;
        }
    }

    /// <summary>
    /// Conversions of stored values; numbers in text are read in the invariant culture.
    /// </summary>
    internal static class ValueConvert
    {
        public static bool TryDouble(object value, out double d)
        {
            d = 0;
            if (value == null || value is bool) return false;
            var s = value as string;
            if (s != null)
                return double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            if (!(value is IConvertible)) return false;
            try
            {
                d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return true;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        /// <summary>A number, or 1/0 for a boolean; 0 when neither.</summary>
        public static float ToFloat(object value)
        {
            double d;
            if (value is bool) return (bool)value ? 1 : 0;
            return TryDouble(value, out d) ? (float)d : 0f;
        }

        /// <summary>A boolean, "True"/"False" text, or a non-zero number; false otherwise.</summary>
        public static bool ToBool(object value)
        {
            double d;
            bool b;
            if (value is bool) return (bool)value;
            if (value is string && bool.TryParse(((string)value).Trim(), out b)) return b;
            return TryDouble(value, out d) && d != 0;
        }
    }
}
