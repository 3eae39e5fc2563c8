/*
 * Checks the dvDspJoint tool through whole jobs that are built from text, run for a number of
 * cycles, saved and reloaded. A measure tool named Cnt1 feeds three ';'-separated lists, one value
 * per cycle, for the index ("序号"), the state ("判定") and the text ("名称"). The tests then read the
 * joint's "状态列表", "拼接状态", "拼接个数" and ShowText results. They also drive its dialog, reload the
 * saved job to check what was kept, and copy and remove tools to check the links between them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DspJoint;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DspJointTests
    {
        /// <summary>
        /// Joint1 is set to 4 positions and reads all three sources from Cnt1. The state defaults
        /// to True;False;True;False and the names to A;B;D;A2, so cycle n uses the n-th entry of
        /// each list. JointIni is the index that restarts the display.
        /// </summary>
        static Host.Job Load(string index, string state = "True;False;True;False", string jointIni = "1")
        {
            return Jobs.Load(Jobs.Measure("Cnt1", "序号", index, "判定", state, "名称", "A;B;D;A2") +
                Jobs.Tool("Joint1", "BelnoTor.DspJoint.dvDspJoint", "DetectionNumber=\"4\" JointIni=\"" + jointIni + "\" MinWidth=\"32\" " +
                    "TlNo=\"Cnt1\" RstNo=\"序号\" TlSt=\"Cnt1\" RstSt=\"判定\" TlTxt=\"Cnt1\" RstTxt=\"名称\""));
        }

        /// <summary>
        /// Formats each "状态列表" entry as Joint,State,Text, joined by spaces. An empty position
        /// prints a trailing comma, as in "0,False,".
        /// </summary>
        static string List(DvTsBase joint)
        {
            return string.Join(" ", ((DspData[])joint.ResultDataDict["状态列表"]).Select(d => d.Joint + "," + d.State + "," + d.Text));
        }

        /// <summary>
        /// Reads only the keys "[0]" to "[3]", so it matches only the 4 positions that Load sets.
        /// </summary>
        static bool[] States(DvTsBase joint)
        {
            var dict = (Dictionary<string, object>)joint.ResultDataDict["拼接状态"];
            return Enumerable.Range(0, 4).Select(i => (bool)dict["[" + i + "]"]).ToArray();
        }

        /// <summary>
        /// After three cycles with indexes 1, 2 and 4, index n lands at position n-1. Joint reads 1
        /// for a True state, 2 for a False state and 0 for an untouched position. Position 2 is
        /// never given an index and stays empty.
        /// </summary>
        [Fact]
        public void Run_keeps_one_state_per_position_and_the_first_index_starts_anew()
        {
            var job = Load("1;2;4;1");
            var joint = job["Joint1"];
            job.Run(3);
            Assert.Equal("1,True,A 2,False,B 0,False, 1,True,D", List(joint));
            Assert.Equal(new[] { true, false, false, true }, States(joint));
            Assert.Equal(4, joint.ResultDataDict["拼接个数"]);
            Assert.Equal("状态显示：True | False | False | True | ", joint.ShowText);

            // The fourth index is 1, which equals JointIni, so every position is cleared before A2
            // with state False is stored at position 0.
            job.Run(1);
            Assert.Equal("2,False,A2 0,False, 0,False, 0,False,", List(joint));
            Assert.Equal(new[] { false, false, false, false }, States(joint));
        }

        /// <summary>
        /// JointIni is 9 here, yet index 2 still goes to position 1, so the position does not
        /// depend on JointIni. Indexes 5 and 0 fall outside positions 0 to 3 and store nothing.
        /// </summary>
        [Fact]
        public void Indexes_out_of_range_store_nothing_and_a_start_index_out_of_range_only_clears()
        {
            var job = Load("2;5;0;9", "True", "9");
            var joint = job["Joint1"];
            job.Run(3);
            Assert.Equal("0,False, 1,True,A 0,False, 0,False,", List(joint));
            Assert.Equal(new[] { false, true, false, false }, States(joint));
            // Index 9 matches JointIni and clears the list, but it falls outside the 4 positions,
            // so nothing is stored.
            job.Run(1);
            Assert.Equal("0,False, 0,False, 0,False, 0,False,", List(joint));
            Assert.Equal(new[] { false, false, false, false }, States(joint));
        }

        /// <summary>
        /// The states after three cycles are True, False and True at positions 0, 1 and 3. These
        /// are expected to show as green, red, the plain control colour for the empty position 2,
        /// and green.
        /// </summary>
        [Fact]
        public void Dialog_shows_the_joint_and_sets_count_start_width_and_sources()
        {
            var job = Load("1;2;4");
            job.Run(3);
            var joint = (dvDspJoint)job["Joint1"];
            Color[] colours = null;
            int labels = 0;
            Dialogs.Expect<FrmDspJoint>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Joint1", f.Text);
                var panel = f.Find<Panel>("pnlJoint");
                // Colours are taken before the count changes. Setting nudNumber to 6 is expected
                // to rebuild the panel at once with six labels.
                colours = panel.Controls.Cast<Control>().Select(c => c.BackColor).ToArray();
                f.Find<NumericUpDown>("nudNumber").Value = 6;
                labels = panel.Controls.Count;
                f.Find<NumericUpDown>("nudJointIni").Value = 2;
                f.Find<NumericUpDown>("nudMinWidth").Value = 40;
                VarSetTests.Pick(f.Find<Control>("uQuoteText").Find<Button>("btnQuote"), "Cnt1", "序号");
                // A constant typed into the state picker is kept as the source, so after the
                // reload PtyState gives true.
                f.Find<Control>("uQuoteState").Find<TextBox>("tbxQuote").Text = "True";
                // Even after btnCancel, ShowDialog is expected to return true, and the changes are
                // saved to the job file that is reloaded below.
                f.Find<Button>("btnCancel").PerformClick();
            });
            Assert.True(job.ShowDialog("Joint1"));
            Dialogs.Done();
            Assert.Equal(new[] { Color.LimeGreen, Color.Red, SystemColors.Control, Color.LimeGreen }, colours);
            Assert.Equal(6, labels);
            Assert.Equal(6, joint.ListJoint.Length);
            Assert.Equal(6, joint.ResultDataDict["拼接个数"]);

            joint = (dvDspJoint)Host.Job.Load(job.FilePath)["Joint1"];
            Assert.Equal(6, joint.DetectionNumber);
            Assert.Equal(2, joint.JointIni);
            Assert.Equal(40, joint.MinWidth);
            // PtyIndex still reads Cnt1.序号 because Load already set it. Only the text source was
            // picked anew.
            Assert.Equal("Cnt1.序号", joint.PtyIndex.ToString());
            Assert.Equal("Cnt1.序号", joint.PtyText.ToString());
            Assert.True(joint.PtyState.ValueB(joint.toolInst));
        }

        /// <summary>
        /// The copy keeps the 4 positions and the state source. Removing Cnt1 is expected to empty
        /// all three sources of both joints, as seen after reloading the saved file.
        /// </summary>
        [Fact]
        public void Copy_keeps_settings_and_remove_clears_the_sources()
        {
            var job = Load("1");
            var copy = (dvDspJoint)job.Copy("Joint1", "Joint2");
            Assert.Equal(4, copy.DetectionNumber);
            Assert.Equal("Cnt1.判定", copy.PtyState.ToString());
            Assert.Equal(4, copy.ListJoint.Length);

            job.Remove("Cnt1");
            job = Host.Job.Load(job.FilePath);
            foreach (var joint in new[] { (dvDspJoint)job["Joint1"], (dvDspJoint)job["Joint2"] })
                Assert.True(joint.PtyIndex.IsEmpty && joint.PtyState.IsEmpty && joint.PtyText.IsEmpty);
        }
    }
}
