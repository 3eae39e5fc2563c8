using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Web.Script.Serialization;
using BelnoTor.ToolBase;

namespace BelnoTor.SystemTool
{
    public class dvGlbVar : DvTsBase
    {
        #region 参数

        /// <summary>
        /// 类的参数
        /// </summary>
        public enum PropertyRst
        {
            判定值
        }

        #endregion 参数
        #region 字段
        /// <summary>
        /// Variable name to variable. LoadVariablesIni replaces the whole dictionary, so no other
        /// object should keep a reference to it across a load.
        /// </summary>
        internal Dictionary<string, GvarBase> DictVar;
        /// <summary>
        /// A view of DictVar filtered to one type, rebuilt by GenGuiList. GenVarText and
        /// RemoveDictVar treat their index arguments as positions in this list, so it must be
        /// regenerated after DictVar changes.
        /// </summary>
        internal List<object> ListVar;
        public string[] EvaTlNames;
        #endregion 字段
        #region 属性
        private string LocalPath
        {
            // With sFilePath "cfg" and Name "GV1" this gives "cfg\GV1Var.jsn".
            get { return string.Format("{0}\\{1}Var.jsn", sFilePath, Name); }
        }

        public string[] PropertyNames
        {
            get
            {
                // The names are sorted, so InitializeResultData publishes variables in this order
                // rather than in dictionary insertion order.
                List<string> lstr = DictVar.Keys.ToList<string>();
                lstr.Sort();
                return lstr.ToArray();
            }
        }
        #endregion 属性
        #region 构造函数
        public dvGlbVar(ToolProperty tPy)
        {
            Name = tPy.ToolName;
            ToolPty = tPy;
            DictVar = new Dictionary<string, GvarBase>();
            ListVar = new List<object>();
        }
        #endregion 构造函数
        #region 方法
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sltName"></param>
        public override void DuplicateTool(string sltName)
        {
            // sltName is not used; a duplicate only republishes the variables it already holds.
            InitializeResultData();
        }
        /// <summary>
        /// Set_InitDataDict
        /// </summary>
        public override void InitializeResultData()
        {
            ResultDataDictIni();

            ToolPty.ToolState = true;
            foreach (string sName in PropertyNames)
            {
                // Each value goes through the override below, so point variables also get their
                // component entries.
                SetResultData(sName, DictVar[sName].Value);
            }
        }
        public override void SetResultData(string ss, object oValue)
        {
            // The base stores the value under its own name first; the point branches then add
            // derived keys next to it.
            base.SetResultData(ss, oValue);

            PointF2 F2 = default(PointF2);
            // TryParse has to succeed, so a name containing "F2" with a non-point value adds
            // nothing. Example: "F20" holding PointF2(1.5, 2) adds "F20X" = 1.5 and "F20Y" = 2.
            if (ss.Contains("F2") && PointF2.TryParse(oValue, ref F2))
            {
                ResultDataDict[ss + "X"] = F2.X;
                ResultDataDict[ss + "Y"] = F2.Y;
            }
            PointF3 F3 = default(PointF3);
            if (ss.Contains("F3") && PointF3.TryParse(oValue, ref F3))
            {
                ResultDataDict[ss + "X"] = F3.X;
                ResultDataDict[ss + "Y"] = F3.Y;
                // The third component is published under the key "角度", not "R".
                ResultDataDict[ss + "角度"] = F3.R;
            }
        }
        /// <summary>
        /// 显示描述字符串
        /// </summary>
        public override string ShowText { get { return "变量："; } }
        /// <summary>
        /// 执行程序
        /// </summary>
        public override void Execute()
        {

        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Release()
        {

        }
        /// <summary>
        /// 加载parameter文件
        /// </summary>
        public override void LoadParameters(XmlNode xNode)
        {

        }
        /// <summary>
        /// 保存parameter文件
        /// </summary>
        public override void SaveParameters(XmlElement xEl)
        {

        }
        /// <summary>
        /// 参数对话框函数
        /// </summary>
        public override bool ShowPropertyDlg(string frmText)
        {
            FrmGlbVar dlg = new FrmGlbVar(this);
            FormText = frmText;

            // Values now in ResultDataDict are copied into DictVar before the editor opens, so the
            // editor starts from the published values.
            RefreshDictVar();
            bool b = dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            // On cancel, nothing is republished and the file is not rewritten.
            if (b)
            {
                InitializeResultData();
                OnWriteVariables();
            }

            dlg.Dispose();
            return b;
        }

        public override void UpdateInVarName(string RmName)
        {

        }

        public override void InitializeAddTool()
        {
            // The file has to be loaded before publishing. If it does not exist, DictVar stays as
            // the constructor left it.
            LoadVariablesIni();
            InitializeResultData();
        }
        #endregion 方法
        #region Gui函数
        internal void GenGuiList(int _qtype)
        {
            // The filter is StartsWith, so type 3 ("B") does not pick up "AB" keys. A type outside
            // 0 to 6 gives an empty prefix, which matches every key.
            string sFix = GenVarFix(_qtype);
            ListVar.Clear();
            foreach (string sKey in DictVar.Keys)
            {
                if (sKey.StartsWith(sFix))
                {
                    ListVar.Add(DictVar[sKey]);
                }
            }
        }
        internal GvarBase GenVarBase(int _type,int _idx)
        {
            // Builds a variable with a name not yet used in DictVar and the default value for that
            // type.
            return new GvarBase(GenVarName(GenVarFix(_type),_idx),GenVarValue(_type));
        }
        internal string GenVarName(string _Fix, int _idx)
        {
            // Counts up from _idx until a free name is found. Example: if "S0" and "S1" exist,
            // GenVarName("S", 0) returns "S2".
            string name = _Fix + _idx.ToString();
            while (DictVar.ContainsKey(name))
            {
                _idx++;
                name = _Fix + _idx.ToString();
            }
            return name;
        }
        internal string GenVarFix(int _type)
        {
            // An unknown type index returns an empty prefix.
            string name=string.Empty;
            switch (_type)
            {
                case 0 : name = "S";break;
                case 1: name = "I"; break;
                case 2 : name = "F1";break;
                case 3 : name = "B" ;break;
                case 4 : name = "F2" ;break;
                case 5 : name ="F3";break;
                case 6 : name ="AB";break;
            }
            return name;
        }
        internal void GenVarFromJson()
        {
            // JavaScriptSerializer hands back JSON objects as Dictionary<string, object>, arrays
            // as object[] (ArrayList under Mono) and numbers as int or decimal. Each stored value
            // is rebuilt here into the runtime type its prefix stands for. Only each entry's Value
            // is replaced, so the key collection is not changed while it is being enumerated.
            foreach (string sKey in DictVar.Keys)
            {
                if(sKey.StartsWith("F2"))
                {
                    // A text that cannot be parsed leaves the coordinate at 0.
                    float x,y;
                    float.TryParse(((Dictionary<string, object>)DictVar[sKey].Value)["X"].ToString(),out x);
                    float.TryParse(((Dictionary<string, object>)DictVar[sKey].Value)["Y"].ToString(), out y);
                    DictVar[sKey].Value = new PointF2(x,y);
                }
                if (sKey.StartsWith("F3"))
                {
                    float x, y, r;
                    float.TryParse(((Dictionary<string, object>)DictVar[sKey].Value)["X"].ToString(), out x);
                    float.TryParse(((Dictionary<string, object>)DictVar[sKey].Value)["Y"].ToString(), out y);
                    float.TryParse(((Dictionary<string, object>)DictVar[sKey].Value)["R"].ToString(), out r);
                    DictVar[sKey].Value = new PointF3(x, y, r);
                }
                if(sKey.StartsWith("F1"))
                {
                    DictVar[sKey].Value = float.Parse(DictVar[sKey].Value.ToString());
                }
                if (sKey.StartsWith("I"))
                {
                    DictVar[sKey].Value = int.Parse(DictVar[sKey].Value.ToString());
                }
                // StartsWith("B") does not match "AB" keys, so bool arrays are handled only by the
                // branch below.
                if (sKey.StartsWith("B"))
                {
                    DictVar[sKey].Value = bool.Parse(DictVar[sKey].Value.ToString());
                }
                if (sKey.StartsWith("AB"))
                {
                    // Cast copes with both array shapes the serializer can return. An element that
                    // is not "true" or "false" becomes false.
                    object[] items = ((System.Collections.IEnumerable)DictVar[sKey].Value).Cast<object>().ToArray();
                    int iCount = items.Length;
                    bool[] B = new bool[iCount];
                    for (int i = 0; i < iCount; i++)
                    {
                        bool.TryParse(Convert.ToString(items[i]), out B[i]);
                    }
                    DictVar[sKey].Value = B;
                }
            }
        }
        internal object GenVarValue(int _type)
        {
            // A type outside 0 to 6 falls back to the string "0", the same as type 0.
            object Value = "0";
            switch (_type)
            {
                case 0: Value = "0"; break;
                case 1: Value = 0; break;
                case 2: Value = 0f; break;
                case 3: Value = false; break;
                case 4: Value = new PointF2(); break;
                case 5: Value = new PointF3(); break;
                // A new bool-array variable starts with one element, false.
                case 6: Value = new bool[1]; break;
            }
            return Value;
        }
        internal object GenVarValue(int _type,string _value)
        {
            object Value = "0";
            string[] StrVal;
            int iValue;
            float fValue;
            bool bValue;
            switch (_type)
            {
                case 0: Value = _value; break;
                case 1:
                    iValue = 0;
                    int.TryParse(_value, out iValue);
                    Value = iValue;
                    break;
                case 2:
                    fValue = 0;
                    float.TryParse(_value, out fValue);
                    Value = fValue;
                    break;
                case 3:
                    bValue = false;
                    bool.TryParse(_value, out bValue);
                    Value = bValue;
                    break;
                case 4:
                    // "1.5,2" gives PointF2(1.5, 2). A wrong element count or a bad number leaves
                    // Value as the string "0".
                    StrVal = _value.Split(new char[] { ',' });
                    float X,Y,R;
                    if (StrVal.Length == 2
                        && float.TryParse(StrVal[0],out X)
                        && float.TryParse(StrVal[1], out Y))
                    {
                        Value = new PointF2(X,Y);
                    }
                    break;
                case 5:
                    StrVal = _value.Split(new char[] { ',' });
                    if (StrVal.Length == 3
                        && float.TryParse(StrVal[0], out X)
                        && float.TryParse(StrVal[1], out Y)
                        && float.TryParse(StrVal[2], out R))
                    {
                        Value = new PointF3(X, Y, R);
                    }
                    break;
                case 6:
                    // The trailing comma is trimmed first, so "true,false," gives [true, false].
                    // Split returns at least one element, so "" gives [false].
                    StrVal = _value.TrimEnd(new char[] { ',' }).Split(new char[] { ',' });
                    if (StrVal.Length > 0)
                    {
                        bool[] bVal = new bool[StrVal.Length];
                        for (int i = 0; i < StrVal.Length; i++)
                        {
                            bValue = false;
                            bool.TryParse(StrVal[i], out bValue);
                            bVal[i] = bValue;
                        }
                        Value = bVal;
                    }
                    break;
            }
            return Value;
        }
        /// <summary>
        /// _CurNo is a position in ListVar. Point types use their own formatted text; the rest use
        /// GvarBase.Text.
        /// </summary>
        internal string GenVarText(int _type,int _CurNo)
        {
            GvarBase vb = ListVar[_CurNo] as GvarBase;
            switch (_type)
            {
                case 4: return ((PointF2)vb.Value).ToString("");
                case 5: return ((PointF3)vb.Value).ToString("");
            }
            return vb.Text.ToString();
        }
        internal void SetDictVar(GvarBase _var)
        {
            // Adds the variable, or overwrites an existing entry with the same name.
            DictVar[_var.Name] = _var;
        }
        internal void RemoveDictVar(int _idx )
        {
            // The index refers to ListVar, so the removed variable is whichever one GenGuiList
            // last put at that position.
            GvarBase vb = ListVar[_idx] as GvarBase;
            DictVar.Remove(vb.Name);
        }

        private void RefreshDictVar()
        {
            // Only keys that already exist in DictVar are copied. Derived entries such as "F20X"
            // are ignored.
            foreach (string key in ResultDataDict.Keys)
            {
                if (DictVar.ContainsKey(key))
                {
                    DictVar[key].Value = ResultDataDict[key];
                }
            }
        }
        private void OnWriteVariables()
        {
            // File.CreateText overwrites any existing file with a UTF-8 copy of the whole
            // dictionary.
            using (StreamWriter sw = File.CreateText(LocalPath))
            {
                sw.Write(DictionaryToJson(DictVar));
                sw.Close();
            }
        }
        private void LoadVariablesIni()
        {
            string localPath = LocalPath;
            if (!File.Exists(localPath))
                return;

            using (StreamReader sr = new StreamReader(localPath))
            {
                // The whole dictionary is replaced. Values come back in serializer shapes until
                // GenVarFromJson converts them.
                DictVar = JsonToDictionary(sr.ReadToEnd());
                sr.Close();
            }
            GenVarFromJson();
        }

        private Dictionary<string, GvarBase> JsonToDictionary(string jsonData)
        {
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();

            try
            {
                return jsSerializer.Deserialize<Dictionary<string, GvarBase>>(jsonData);
            }
            catch (Exception ex)
            {
                // Any serializer failure is rethrown as a plain Exception that carries only the
                // original message.
                throw new Exception(ex.Message);
            }
        }
        private string DictionaryToJson(Dictionary<string, GvarBase> dic)
        {
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            try
            {
                return jsSerializer.Serialize(dic);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
    /// <summary>
    /// One variable: a name whose prefix fixes its type, a free-text description and an untyped
    /// value. The parameterless constructor and public fields are what JavaScriptSerializer uses to
    /// rebuild it from JSON.
    /// </summary>
    public class GvarBase
    {
        public string Name;
        public string Describe;
        public object Value;
        public GvarBase() { }
        public GvarBase(string _name, object _value=null)
        {
            Name = _name;
            Describe = string.Empty;
            Value = _value;
        }
        /// <summary>
        /// Display text. A bool array gives its length and its elements, so [true, false] becomes
        /// "2 |True,False" and an empty array gives "0 |". A non-array value under an "AB" name
        /// gives the fixed "空 bool 数组" text.
        /// </summary>
        public string Text
        {
            get
            {
                if (Name.StartsWith("AB"))
                {
                    string sValue = string.Empty;
                    bool[] Values = Value as bool[];
                    if (Values != null)
                    {
                        int iLen =  Values.Length;
                        sValue = iLen.ToString() + " |";
                        foreach (bool DD in Values)
                        {
                            sValue += DD.ToString() + ",";
                        }
                    }
                    else
                    {
                        sValue = "空 bool 数组";
                    }
                   return sValue.TrimEnd(new char[] { ',' });
                }
                return Value.ToString();
            }
        }
        /// <summary>
        /// Value is assigned, not copied, so a bool[] or other reference value is shared between
        /// the clone and the original.
        /// </summary>
        public GvarBase Clone()
        {
            return new GvarBase()
            {
                Name = Name,
                Describe = Describe,
                Value = Value
            };
        }
    }
}
