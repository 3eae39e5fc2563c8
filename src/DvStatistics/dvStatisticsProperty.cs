/*
 * Names the published results and builds the tool's summary text.
 */
using System;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using BelnoTor.ToolBase;

namespace BelnoTor.DvStatistics
{
    public partial class dvStatistics : DvTsBase
    {
        /// <summary>
        /// Names serve as result keys through ToString, and PropertyNames returns them in
        /// declaration order.
        /// </summary>
        public enum PropertyRst
        {
            判定值,
            统计个数,

            OK,
            NG,
            All,
            良率,
        };

        public static string[] PropertyNames { get { return Enum.GetNames(typeof(PropertyRst)); } }
        public override string ShowText
        {
            get
            {
                // Shows only entry 0's rate to three decimals, for example 87.5 gives "87.500%";
                // with a count of 0 it shows "无" and never touches the list.
                return "统计个数：" + DetectionNumber.ToString() + ";良率：" + (DetectionNumber > 0 ? string.Format("{0:f3}%", TxtDict[0].OkPercent) : "无");
            }
        }
    }

}
