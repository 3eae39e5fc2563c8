/*
 * Edits the limits of every evaluation tool of type 计算评价 in a working set and writes them back.
 * RefreshEvaluateLimit builds DictEva from each such tool's TxtList and fills EvaTlNames. The
 * Get/Set methods then change entries by tool name and index. SetEvaluateLimit copies the limits
 * and options back onto the live tools. RefreshEvaluateLimit must run first, because EvaTlNames
 * starts as null. Execute only times an empty span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using BelnoTor.ToolBase;

namespace BelnoTor.ShortcutEva
{
    public class dvShortEva : DvTsBase
    {
        /// <summary>
        /// Keyed by tool Name; each list holds new EvaBase objects constructed from the tool's
        /// entries, and changes reach the tools only through SetEvaluateLimit.
        /// </summary>
        Dictionary<string, List<DvEvaluate.EvaBase>> DictEva;
        /// <summary>
        /// Stays null until RefreshEvaluateLimit runs; GetEvaUserName and SetEvaluateLimit both
        /// read it.
        /// </summary>
        public string[] EvaTlNames = null;
        public dvShortEva(ToolProperty tPy)
        {
            Name = tPy.ToolName;
            ToolPty = tPy;
            DictEva = new Dictionary<string, List<DvEvaluate.EvaBase>>();
        }
        public enum PropertyRst
        {
            判定值,
        }
        public override void InitializeResultData()
        {
            ResultDataDictIni();
            // The tool state is forced true and published under the first result name, 判定值.
            ToolPty.ToolState = true;
            SetResultData(PropertyNames[0], ToolPty.ToolState);
        }
        public void RefreshEvaluateLimit()
        {
            foreach (var tl in toolInst.Values)
            {
                if (tl.ToolPty.Type == ToolProperty.TypeName.计算评价)
                {
                    List<DvEvaluate.EvaBase> evaLst = new List<DvEvaluate.EvaBase>();
                    foreach (DvEvaluate.EvaBase EvaTol in ((DvEvaluate.dvEvaluate)tl).TxtList)
                    {
                        evaLst.Add(new DvEvaluate.EvaBase(EvaTol));
                    }
                    // Entries are replaced, never removed, so a tool deleted after an earlier
                    // refresh keeps its entry and stays in EvaTlNames.
                    DictEva[tl.Name] = evaLst;
                }
            }
            EvaTlNames = DictEva.Keys.ToArray();
        }
        public List<DvEvaluate.EvaBase> GetEvaList(string name)
        {
            if (DictEva.ContainsKey(name))
            {
                return DictEva[name];
            }
            return new List<DvEvaluate.EvaBase>();
        }
        /// <summary>
        /// Leaves value untouched when the name or index is invalid, so the caller's preset
        /// survives; with 3 entries, i = 3 changes nothing.
        /// </summary>
        public void GetEvaListUp(string name, int i, ref float value)
        {
            if ((DictEva.ContainsKey(name)) && (i >= 0) && (i < DictEva[name].Count))
            {
                value = DictEva[name][i].MaxLimit;
            }
        }
        /// <summary>
        /// Only the name is checked; an index outside 0..Count-1 makes the list indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetEvaList(string name, int i, DvEvaluate.EvaOpt value)
        {
            if ((DictEva.ContainsKey(name)))
            {
                DictEva[name][i].eOpt = value;
            }
        }
        public void SetEvaListUp(string name, int i, float value)
        {
            if ((DictEva.ContainsKey(name)) && (i >= 0) && (i < DictEva[name].Count))
            {
                DictEva[name][i].MaxLimit = value;
            }
        }
        public void SetEvaListDn(string name, int i, float value)
        {
            if ((DictEva.ContainsKey(name)) && (i >= 0) && (i < DictEva[name].Count))
            {
                DictEva[name][i].MinLimit = value;
            }
        }
        public string GetEvaUserName(int i)
        {
            string name = EvaTlNames[i];
            if (toolInst.ContainsKey(name))
            {
                // For i = 2, UsName "A" and Name "T5" this gives "2.A T5"; names not in toolInst
                // come back unchanged.
                name = string.Format("{0}.{1} {2}", i, toolInst[name].ToolPty.UsName, toolInst[name].Name);
            }
            return name;
        }
        public void SetEvaluateLimit()
        {
            foreach (var EvaName in EvaTlNames)
            {
                // A tool is skipped whole if it is gone, is no longer an evaluation tool, or its
                // list length differs from the stored one, so indices always line up.
                if (toolInst.ContainsKey(EvaName) && (toolInst[EvaName].ToolPty.Type == ToolProperty.TypeName.计算评价)
                   && ((DvEvaluate.dvEvaluate)toolInst[EvaName]).TxtList.Count == DictEva[EvaName].Count)
                {
                    for (int i = 0; i < DictEva[EvaName].Count; i++)
                    {
                        ((DvEvaluate.dvEvaluate)toolInst[EvaName]).TxtList[i].MaxLimit = DictEva[EvaName][i].MaxLimit;
                        ((DvEvaluate.dvEvaluate)toolInst[EvaName]).TxtList[i].MinLimit = DictEva[EvaName][i].MinLimit;
                        ((DvEvaluate.dvEvaluate)toolInst[EvaName]).TxtList[i].eOpt = DictEva[EvaName][i].eOpt;
                    }
                }
            }
        }
        public static string[] PropertyNames => Enum.GetNames(typeof(PropertyRst));
        public override void DuplicateTool(string sltName)
        {
            InitializeResultData();
        }

        public override string ShowText => "变量：";

        /// <summary>
        /// Nothing runs between Start and Stop, so EspTime measures an empty span.
        /// </summary>
        public override void Execute()
        {
            swh.Reset();
            swh.Start();

            swh.Stop();
            EspTime = swh.ElapsedMilliseconds;
        }

        public override void Release()
        {

        }

        /// <summary>
        /// Nothing is read from xNode, and SaveParameters writes nothing, so edited limits persist
        /// only through the evaluation tools themselves.
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {
            InitializeResultData();

        }

        public override void SaveParameters(XmlElement xEl)
        {
        }

        public override bool ShowPropertyDlg(string frmText)
        {
            FrmShortEva FrmEva = new FrmShortEva(this);
            this.FormText = frmText;
            // Returns true only when the dialog closes with OK.
            bool isOk = (FrmEva.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            FrmEva.Dispose();
            return isOk;
        }

        public override void UpdateInVarName(string RmName)
        {
        }

        public override void InitializeAddTool()
        {
            InitializeResultData();
        }
    }
}
