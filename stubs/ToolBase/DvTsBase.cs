// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// Root of every tool.
    /// </summary>
    public class DvBase
    {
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
        /// <summary>Current loop index.</summary>
        public int InstIdx;
        /// <summary>Milliseconds the last run took.</summary>
        public float EspTime;
        public Stopwatch swh = new Stopwatch();
        /// <summary>Caption of the property dialog.</summary>
        public string FormText = "";
        /// <summary>Folder of the job's files; set by the host.</summary>
        public string sFilePath = "";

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

        /// <summary>The host's loop hands each tool the current loop index.</summary>
        public virtual void SetRoiInstanceIndex(int index)
        {
            InstIdx = index;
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
