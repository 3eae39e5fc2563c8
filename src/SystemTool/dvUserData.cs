/*
 * Builds one point, line or circle value from numeric inputs each time the tool runs. The shape
 * kind in _iType sets how many input paths PtyIn holds, so PtyIn must be rebuilt whenever the kind
 * changes; LoadParameters and InitializeAddTool do this before results are seeded. Execute reads
 * each path's value into a buffer, constructs the shape and stores it under the generated-data
 * key, along with a judgement flag and the elapsed time. Only the kind and the inputs are saved to
 * XML, and results are rebuilt after loading or duplicating.
 */
namespace BelnoTor.SystemTool
{
    using System;
    using System.Windows.Forms;
    using System.Xml;
    using BelnoTor.ToolBase;

    public class dvUserData : DvTsBase
    {
        /// <summary>
        /// Holds a UserType value as an int, and PtyIn's length must match it, so set it through
        /// InitializePty(int) or before InitializePty runs.
        /// </summary>
        public int _iType;
        public BelnoTor.ToolBase.PropertyPath[] PtyIn;

        public dvUserData(ToolProperty tPy)
        {
            base.ToolPty = tPy;
            base.Name = tPy.ToolName;
        }

        /// <summary>
        /// PointF2 gives 2 inputs and LineF2 gives 4; every other kind, PointF3 and CircleF
        /// included, falls through to 3.
        /// </summary>
        public int GetTypeLength(UserType _type)
        {
            if (_type == UserType.PointF2)
            {
                return 2;
            }
            if (_type == UserType.LineF2)
            {
                return 4;
            }
            return 3;
        }

        private void InitializePty()
        {
            // Replaces PtyIn with fresh paths sized from _iType, dropping any inputs already set.
            this.PtyIn = new BelnoTor.ToolBase.PropertyPath[this.GetTypeLength((UserType) this._iType)];
            for (int i = 0; i < this.PtyIn.Length; i++)
            {
                this.PtyIn[i] = new BelnoTor.ToolBase.PropertyPath();
            }
        }

        public void InitializePty(int iUserType)
        {
            this._iType = iUserType;
            this.InitializePty();
        }

        public override void InitializeResultData()
        {
            // Seeding both keys lets ShowText and readers of the results find them before the
            // first Execute.
            base.ResultDataDictIni();
            base.SetResultData(PropertyRst.判定值.ToString(), true);
            base.SetResultData(PropertyRst.生成数据.ToString(), new PointF2());
        }

        public override void Release()
        {
        }

        public static string[] PropertyNames =>
            Enum.GetNames(typeof(PropertyRst));

        /// <summary>
        /// Each input that referenced the removed tool is reset, so later runs no longer read from
        /// it.
        /// </summary>
        public override void UpdateInVarName(string RmName)
        {
            for (int i = 0; i < this.PtyIn.Length; i++)
            {
                if (this.PtyIn[i].ToolName == RmName)
                {
                    this.PtyIn[i].Initialize();
                }
            }
        }

        /// <summary>
        /// For the PointF2 kind this shows "生成 PointF2 | " followed by the stored data's text.
        /// </summary>
        public override string ShowText =>
            string.Format("生成 {0} | {1}", (UserType) this._iType, base.GetResultData(PropertyRst.生成数据.ToString()));

        public override void Execute()
        {
            base.EspTime = 0f;
            this.swh.Reset();
            this.swh.Start();
            base.RstIsValid = true;
            // Four slots fit the largest kind, LineF2; for smaller kinds the unused slots stay 0
            // and are ignored.
            float[] numArray = new float[4];
            for (int i = 0; i < this.PtyIn.Length; i++)
            {
                numArray[i] = this.PtyIn[i].ValueF(base.toolInst);
            }
            // A _iType outside the four kinds matches no case, and the previously stored data
            // stays.
            switch (((UserType) this._iType))
            {
                case UserType.PointF2:
                    base.SetResultData(PropertyRst.生成数据.ToString(), new PointF2(numArray[0], numArray[1]));
                    break;

                case UserType.PointF3:
                    base.SetResultData(PropertyRst.生成数据.ToString(), new PointF3(numArray[0], numArray[1], numArray[2]));
                    break;

                case UserType.LineF2:
                    base.SetResultData(PropertyRst.生成数据.ToString(), new LineF2(numArray[0], numArray[1], numArray[2], numArray[3]));
                    break;

                case UserType.CircleF:
                    base.SetResultData(PropertyRst.生成数据.ToString(), new CircleF(numArray[0], numArray[1], numArray[2]));
                    break;
            }
            // The judgement is set true on every run, whatever the input values are.
            base.ToolPty.ToolState = true;
            base.SetResultData(PropertyRst.判定值.ToString(), base.ToolPty.ToolState);
            this.swh.Stop();
            base.EspTime = (((float) this.swh.ElapsedMilliseconds));
        }

        public override void DuplicateTool(string sltName)
        {
            // If the named tool is missing or is not a dvUserData, the current kind and inputs
            // stay and only the results are reset.
            if (base.toolInst.ContainsKey(sltName))
            {
                dvUserData data = base.toolInst[sltName] as dvUserData;
                if (data != null)
                {
                    this._iType = data._iType;
                    int length = data.PtyIn.Length;
                    // The array takes the source's length rather than GetTypeLength, so it matches
                    // the copied kind exactly.
                    this.PtyIn = new BelnoTor.ToolBase.PropertyPath[length];
                    for (int i = 0; i < length; i++)
                    {
                        this.PtyIn[i] = data.PtyIn[i].Clone();
                    }
                }
            }
            this.InitializeResultData();
        }

        public override void SaveParameters(XmlElement xEl)
        {
            xEl.SetAttribute("_iType", this._iType.ToString());
            XmlElement newChild = xEl.OwnerDocument.CreateElement("PtyIn");
            xEl.AppendChild(newChild);
            uQuoteFloat.SaveParameters(newChild, this.PtyIn);
        }

        public override void LoadParameters(XmlNode xNode)
        {
            // Without the attribute, _iType keeps its current value, which is 0 (PointF2) on a new
            // instance.
            if (xNode.Attributes["_iType"] != null)
            {
                this._iType = Convert.ToInt32(xNode.Attributes["_iType"].Value);
            }
            // PtyIn has to be sized from the loaded kind before the child element fills it.
            this.InitializePty();
            foreach (XmlNode node in xNode.ChildNodes)
            {
                if (node.Name.StartsWith("PtyIn"))
                {
                    uQuoteFloat.LoadParameters(node, this.PtyIn);
                }
            }
            this.InitializeResultData();
        }

        public override bool ShowPropertyDlg(string frmText)
        {
            base.FormText = frmText;
            FrmUserData dlg = new FrmUserData(this);
            // Returns true only for an OK close; the dialog is disposed once it has closed.
            bool flag = dlg.ShowDialog() == DialogResult.OK;
            dlg.Dispose();
            return flag;
        }

        public override void InitializeAddTool()
        {
            this.InitializePty();
            this.InitializeResultData();
        }

        /// <summary>
        /// The member names, via ToString, are the result keys, and PropertyNames lists them.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            生成数据
        }

        /// <summary>
        /// The numeric values are what _iType and the saved XML hold, so reordering members would
        /// change what loaded tools build.
        /// </summary>
        public enum UserType
        {
            PointF2,
            PointF3,
            LineF2,
            CircleF
        }
    }
}
