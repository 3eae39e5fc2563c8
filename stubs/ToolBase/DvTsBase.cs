// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// Root of every tool.
    /// </summary>
    public class DvBase
    {
        /// <summary>Error log; the host stand-in writes its logs to standard error.</summary>
        public static void WriteLineLogErr(string msg)
        {
            Console.Error.WriteLine("[错误] " + msg);
        }

        /// <summary>Debug log.</summary>
        public static void WriteLineDebug(string msg)
        {
            Console.Error.WriteLine("[调试] " + msg);
        }

        /// <summary>Communication log.</summary>
        public static void WriteLineLogCom(string msg)
        {
            Console.Error.WriteLine("[通信] " + msg);
        }
    }

    /// <summary>
    /// A tool of a job. The host creates it with a ToolProperty, hands it the shared
    /// dictionary of all tools (toolInst), loads its settings, runs Execute once per cycle and
    /// shows ShowText and the published results (ResultDataDict).
    /// </summary>
    public abstract class DvTsBase : DvBase
    {
        public string Name = "";
        public ToolProperty ToolPty;
        /// <summary>All tools of the job by name; set by the host.</summary>
        public Dictionary<string, DvTsBase> toolInst;
        /// <summary>Published results by name, in the order they were first set.</summary>
        public Dictionary<string, object> ResultDataDict = new Dictionary<string, object>();
        /// <summary>Number of items the tool handles.</summary>
        public int DetectionNumber;
        /// <summary>Index of the first per-item name in the tool's result names.</summary>
        public int InitialValue;
        /// <summary>Number of items found by the last run.</summary>
        public int FoundNumber;
        /// <summary>Current loop index.</summary>
        public int InstIdx;
        /// <summary>Milliseconds the last run took.</summary>
        public float EspTime;
        public Stopwatch swh = new Stopwatch();
        /// <summary>Caption of the property dialog.</summary>
        public string FormText = "";
        /// <summary>Folder of the job's files; set by the host.</summary>
        public string sFilePath = "";
        /// <summary>The device or communication tool the tool reads from or writes to.</summary>
        public PropertyQuote InQuote = new PropertyQuote();
        /// <summary>The tool's main input.</summary>
        public PropertyPath InImage = new PropertyPath();
        /// <summary>The published results are valid.</summary>
        public bool RstIsValid;

        protected DvTsBase()
        {
        }

        /// <summary>Names for a value-kind combo: entry i names (QuoteType)i.</summary>
        public string[] QTypeName
        {
            get { return Enum.GetNames(typeof(QuoteType)); }
        }

        public abstract void InitializeResultData();
        public abstract void Execute();
        public abstract void Release();
        public abstract string ShowText { get; }
        public abstract void LoadParameters(XmlNode xNode);
        public abstract void SaveParameters(XmlElement xEl);
        public abstract void DuplicateTool(string sltName);
        public abstract bool ShowPropertyDlg(string frmText);
        public abstract void UpdateInVarName(string RmName);
        public abstract void InitializeAddTool();

        /// <summary>Adds or replaces a result.</summary>
        public virtual void SetResultData(string name, object value)
        {
            ResultDataDict[name] = value;
        }

        /// <summary>
        /// Sets entry <paramref name="index"/> of the per-instance dictionary published under
        /// <paramref name="name"/>; entries are keyed "[index]", as a path's InstanceTxt.
        /// </summary>
        public void SetResultData(string name, int index, object value)
        {
            object dict;
            if (!ResultDataDict.TryGetValue(name, out dict) || !(dict is Dictionary<string, object>))
            {
                dict = new Dictionary<string, object>();
                ResultDataDict[name] = dict;
            }
            ((Dictionary<string, object>)dict)["[" + index + "]"] = value;
        }

        /// <summary>Removes every published result.</summary>
        public void ResultDataDictIni()
        {
            ResultDataDict.Clear();
        }

        /// <summary>A result read as a boolean; false when it is missing.</summary>
        public bool GetResultBoolean(string name)
        {
            object value;
            return ResultDataDict.TryGetValue(name, out value) && ValueConvert.ToBool(value);
        }

        /// <summary>A result, or null when it is missing.</summary>
        public object GetResultData(string name)
        {
            object value;
            return ResultDataDict.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>A result as text; "" when it is missing.</summary>
        public string GetResultString(string name)
        {
            return Convert.ToString(GetResultData(name)) ?? "";
        }

        /// <summary>Names of the published results, in the order they were first set.</summary>
        public string[] ResultNames
        {
            get { return ResultDataDict.Keys.ToArray(); }
        }

        /// <summary>
        /// A call one tool makes on another (a pop tool asks its push tool for a record); each
        /// tool gives it its own meaning. The base does nothing.
        /// </summary>
        public virtual void CommonMethods(object t)
        {
        }

        /// <summary>
        /// A per-instance result: DetectionNumber entries keyed "[i]", each the default of the
        /// kind (false, 0, or an empty point); SetResultData(name, i, value) sets one.
        /// </summary>
        public Dictionary<string, object> GenInstanceDict(QuoteType qt)
        {
            var dict = new Dictionary<string, object>();
            for (int i = 0; i < DetectionNumber; i++)
            {
                object value;
                switch (qt)
                {
                    case QuoteType.Bolean:
                    case QuoteType.Bool:
                    case QuoteType.布尔型:
                        value = false;
                        break;
                    case QuoteType.PointF2:
                        value = new PointF2();
                        break;
                    case QuoteType.PointF3:
                    case QuoteType.XYR:
                        value = new PointF3();
                        break;
                    default:
                        value = 0f;
                        break;
                }
                dict["[" + i + "]"] = value;
            }
            return dict;
        }

        /// <summary>
        /// Fills a combo with tool names and selects <paramref name="context"/>, else the first.
        /// </summary>
        public void InitializeToolList(ComboBox cbx, string context, List<string> items)
        {
            cbx.Items.Clear();
            cbx.Items.AddRange(items.ToArray());
            cbx.SelectedIndex = GetDeviceIndex(items, context);
        }

        /// <summary>"[未选择]" (none), then the names of the job's tools of the kind.</summary>
        public List<string> GenInToolList(ToolType type)
        {
            return NamesOf(t => t.ToolPty.Type == type);
        }

        /// <summary>"[未选择]" (none), then the names of the job's communication tools.</summary>
        public List<string> GenInComList()
        {
            return NamesOf(t => t is DvCmBase);
        }

        /// <summary>"[未选择]" (none), then the names of the job's protocol tools (DvPtBase).</summary>
        public List<string> GenInPTLList()
        {
            return NamesOf(t => t is DvPtBase);
        }

        List<string> NamesOf(Func<DvTsBase, bool> wanted)
        {
            var list = new List<string> { PropertyQuote.NotSelected };
            if (toolInst != null)
                list.AddRange(toolInst.Values.Where(wanted).Select(t => t.Name));
            return list;
        }

        /// <summary>Index of <paramref name="name"/> in the items, else 0, or -1 when there are none.</summary>
        public int GetDeviceIndex(List<string> items, string name)
        {
            int index = items.IndexOf(name);
            return index >= 0 ? index : (items.Count > 0 ? 0 : -1);
        }

        /// <summary>The host's loop hands each tool the current loop index.</summary>
        public virtual void SetRoiInstanceIndex(int index)
        {
            InstIdx = index;
        }

        /// <summary>The host's "clear data" call: a tool that keeps counts or data clears them.</summary>
        public virtual void InitializeClearData()
        {
        }
    }

    /// <summary>
    /// A tool driven by expressions over other tools' results (see Expression for the text).
    /// </summary>
    public abstract class DvEpBase : DvTsBase
    {
        public string Expression = "";

        /// <summary>Text of the first result path in the expression, or "".</summary>
        public string GetFirstContext(string expression)
        {
            return BelnoTor.ToolBase.Expression.FirstPath(expression);
        }

        /// <summary>The expression's truth; false when it is empty or invalid.</summary>
        public bool ExecuteExpression(string expression)
        {
            try
            {
                return ValueConvert.ToBool(new Expression(expression, toolInst).Evaluate());
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>The expression's arithmetic value; 0 when empty, NaN when invalid.</summary>
        public float ExecuteExpressionII(string expression)
        {
            try
            {
                return ValueConvert.ToFloat(new Expression(expression, toolInst).Evaluate());
            }
            catch (FormatException)
            {
                return float.NaN;
            }
        }
    }
}
