/*
 * Tests a text generation tool that writes one quoted result as a command string in 文本II. It adds
 * optional head and tail, separators and per-type formatting, and ends with a carriage return.
 * Load builds a job in which Calc1's 结果 feeds one entry of the given type to Txt1, with the
 * settings string on the tool. The tests cover plain and trimmed output, each quote type's output,
 * FrmGenTextII settings reaching the tool and the saved file, and a copy that owns its entry and
 * keeps its settings when the source is removed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BelnoTor.DvGenTextII;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvGenTextIITests
    {
        const string Cls = "BelnoTor.DvGenTextII.dvGenTextII";
        /// <summary>
        /// Commas separate, head and tail are off and nothing is trimmed; H and T appear only when
        /// switched on.
        /// </summary>
        const string Plain = "CmdSeparator=\",\" UtSeparator=\",\" IsUseHead=\"False\" IsUseTail=\"False\" IsRemoveTail=\"False\" CmdHead=\"H\" CmdTail=\"T\"";

        static Host.Job Load(string settings, QuoteType type, string entry = "Format=\"f2\"")
        {
            // Calc1's 结果 is the text 1.5;2.5, and under format f2 the single-value entry is
            // expected to write it as 1.50.
            return Jobs.Load(Jobs.Measure("Calc1", "结果", "1.5;2.5") +
                TextJobs.Tool("Txt1", Cls, settings, TextJobs.Entry("A1", "Calc1.结果", type, entry)));
        }

        [Fact]
        public void Run_wraps_one_value_with_separators_and_a_return()
        {
            var job = Load(Plain, QuoteType.单数值);
            job.Run(1);
            var txt = job["Txt1"];
            // Without head or tail the separators still surround the value, and the output ends
            // with a carriage return.
            Assert.Equal(",1.50,,\r", txt.ResultDataDict["文本II"]);
            Assert.Equal(true, txt.ResultDataDict["判定值"]);
            Assert.Equal("文本II：,1.50,,\r", txt.ShowText);

            job = Load(Plain.Replace("IsRemoveTail=\"False\"", "IsRemoveTail=\"True\"").Replace("IsUseHead=\"False\"", "IsUseHead=\"True\""), QuoteType.角度);
            job.Run(1);
            // With the head on and IsRemoveTail on, the trailing separators are gone; 角度 is
            // written like a single value here.
            Assert.Equal("H,1.50\r", job["Txt1"].ResultDataDict["文本II"]);
        }

        public static IEnumerable<object[]> Kinds()
        {
            // The second record's State X is written as NG and the first as OK when states are
            // written.
            var records = new List<RdBase> { new RdBase(1, 1.5f, 2, 0), new RdBase(2, 3, 4.25f, 0) { State = "X" } };
            const string Record = "IsUseHead=\"True\" IsUseTail=\"True\" UtSeparator=\";\" IsTrsNo=\"True\" TrsNoFormate=\"P{0:00}\"";
            // P{0:00} gives P03 for record 3, and with IsTrsState off the TrsState text 默认 is
            // written in place of a state.
            yield return new object[] { QuoteType.类型, new RdBase(3, 1.25f, 6.5f, 0), Record, "H,P03,1.250,6.500,默认,T;\r" };
            yield return new object[] { QuoteType.类型, new RdBase(3, 1.25f, 6.5f, 0), Record + " IsTrsState=\"True\"", "H,P03,1.250,6.500,OKT;\r" };
            yield return new object[] { QuoteType.类型组, records, "IsUseHead=\"True\" IsUseTail=\"True\" UtSeparator=\";\" IsTrsState=\"True\"", "H,1,1.500,2.000,OK2,3.000,4.250,NGT;\r" };
            yield return new object[] { QuoteType.二维点位, new PointF2(1, 2), "IsUseTail=\"True\"", ",1.00,2.00,T,\r" };
            // A value that does not fit the type, like x here or 5f for 一维数组, is expected to give
            // only the carriage return.
            yield return new object[] { QuoteType.三维点位, "x", "", "\r" };
            yield return new object[] { QuoteType.二维数组, new[] { new PointF2(1, 2), new PointF2(3, 4) }, "", ",1.000,2.000,,,3.000,4.000,,\r" };
            yield return new object[] { QuoteType.一维数组, 5f, "", "\r" };
            yield return new object[] { QuoteType.字符串数组, new[] { "a", "b" }, "IsUseHead=\"True\"", "H,a,b,,\r" };
        }

        [Theory]
        [MemberData(nameof(Kinds))]
        public void Each_kind_is_written_as_its_rule_says(QuoteType type, object value, string attributes, string text)
        {
            var job = Load("CmdHead=\"H\" CmdTail=\"T\" TrsState=\"默认\" " + attributes, type);
            // The value is set straight on Calc1's result and only Txt1 executes, so the
            // measurement text is bypassed.
            job["Calc1"].SetResultData("结果", value);
            job["Txt1"].Execute();
            Assert.Equal(text, job["Txt1"].ResultDataDict["文本II"]);
        }

        [Fact]
        public void Dialog_settings_reach_the_tool_and_are_kept()
        {
            var job = Load(Plain, QuoteType.类型, "OK=\"Y\" NG=\"N\"");
            job.Run(1);
            string constant = null;
            Dialogs.Expect<FrmGenTextII>(f =>
            {
                Assert.NotNull(f.Icon);
                var type = f.Find<ComboBox>("cbxQuoteType");
                type.SelectedIndex = (int)QuoteType.单数值;
                f.Find<Button>("btnSetType").PerformClick();
                // Unlinking the entry makes the selected value editable as a constant.
                f.Find<Button>("btnDelete").PerformClick();
                Assert.False(f.Find<TextBox>("tbxSelectedValue").ReadOnly);
                f.Find<TextBox>("tbxSelectedValue").Text = "4.5";
                f.Find<CheckBox>("chkUseUtHead").Checked = true;
                f.Find<CheckBox>("chkUseUtTail").Checked = true;
                f.Find<TextBox>("tbxCmdHead").Text = "<";
                f.Find<TextBox>("tbxCmdTail").Text = ">";
                f.Find<TextBox>("tbxSeparator").Text = ":";
                f.Find<TextBox>("tbxUtSeparator").Text = "|";
                // One decimal is saved as sFormat f1.
                f.Find<TextBox>("tbxDeciPlaces").Text = "1";
                f.Find<CheckBox>("chkIsRemoveTail").Checked = true;
                f.Find<CheckBox>("chkTrsNo").Checked = true;
                f.Find<TextBox>("tbxNoFormat").Text = "N{0}";
                // btnSetVar applies the constant and settings before btnTest.
                f.Find<Button>("btnSetVar").PerformClick();
                f.Find<Button>("btnTest").PerformClick();
                constant = f.Find<TextBox>("tbxShowText").Text;
                // Picking Calc1's 结果 after the test links the source again, as the reload shows.
                TextJobs.Pick(f.Find<Button>("btnSelectionValue"), "Calc1", "结果");
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Txt1");
            Dialogs.Done();
            Assert.True(ok);
            // Head <, separator :, tail > and the trimmed trailing separators give <:4.5:> plus
            // the return.
            Assert.Equal("文本II：<:4.5:>\r", constant);

            var txt = (dvGenTextII)Host.Job.Load(job.FilePath)["Txt1"];
            Assert.Equal(QuoteType.单数值, txt.TxtBs.QType);
            Assert.Equal("Calc1.结果", txt.TxtBs.QtData.ToString());
            Assert.Equal(new[] { "Y", "N", "f1", "N{0}" }, new[] { txt.TxtBs.OK, txt.TxtBs.NG, txt.TxtBs.sFormat, txt.TrsNoFormate });
            Assert.True(txt.IsTrsNo);
            // The reloaded job has not run, so Calc1 executes first to give the source a value,
            // and 1.5 under f1 gives <:1.5:>.
            txt.toolInst["Calc1"].Execute();
            txt.Execute();
            Assert.Equal("<:1.5:>\r", txt.GenText);
        }

        [Fact]
        public void Copy_keeps_settings_and_remove_clears_the_source()
        {
            var job = Load(Plain.Replace("IsUseHead=\"False\"", "IsUseHead=\"True\""), QuoteType.单数值);
            var copy = (dvGenTextII)job.Copy("Txt1", "Txt2");
            // The copy owns its own entry object.
            Assert.NotSame(((dvGenTextII)job["Txt1"]).TxtBs, copy.TxtBs);
            job.Run(1);
            // The copy runs with the job and writes the head H and f2 formatting.
            Assert.Equal("H,1.50,,\r", copy.GenText);

            job.Remove("Calc1");
            var txt = (dvGenTextII)Host.Job.Load(job.FilePath)["Txt2"];
            // Removing Calc1 empties the copy's link but keeps CmdHead.
            Assert.True(txt.TxtBs.QtData.IsEmpty);
            Assert.Equal("H", txt.CmdHead);
        }
    }
}
