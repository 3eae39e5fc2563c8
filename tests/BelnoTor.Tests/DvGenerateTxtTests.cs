/*
 * Checks the text tool dvGenText, which turns a list of entries into one line of text. Each entry
 * quotes a tool result and has a kind that says how to write it, with optional scaling, head,
 * tail, number format and OK/NG words. TextJobs builds the XML for the job: tools with child entry
 * elements, entries from a "Tool.Result" path, and a helper that picks a source in FrmQuoteValue.
 * The tests run the tool against the measure tools Calc1 and Eva1 and compare ShowText or the 生成文本
 * result. They cover separators and trimming, each entry kind, loop-bound entries, the dialog, and
 * copy and remove.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvGenerateTxt;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    /// <summary>Tool elements with child entries, for the text tools.</summary>
    static class TextJobs
    {
        /// <summary>
        /// The entries go inside Params, after the tool's attributes, the same way the tool stores
        /// them.
        /// </summary>
        public static string Tool(string name, string className, string attributes, params string[] children)
        {
            return "<Tool Name=\"" + name + "\" Class=\"" + className + "\"><Params " + attributes + ">" + string.Concat(children) + "</Params></Tool>";
        }

        /// <summary>An entry element: its source, kind and further attributes.</summary>
        public static string Entry(string element, string source, QuoteType type, string attributes = "")
        {
            // PropertyPath splits the source into tool name, result name and instance text, for
            // example "Calc1.值[0]", and each part becomes its own attribute.
            var path = new PropertyPath(source);
            // QType holds the integer value of the enum.
            return "<" + element + " TlNameX=\"" + path.ToolName + "\" RstNameX=\"" + path.ResultName + "\" InstTxtX=\"" + path.InstanceTxt +
                "\" QType=\"" + (int)type + "\" " + attributes + "/>";
        }

        /// <summary>Clicks a button that opens FrmQuoteValue and picks a tool's result there.</summary>
        public static void Pick(Button picker, string tool, string result)
        {
            // The handler must be registered before the click, because the click opens the modal
            // FrmQuoteValue.
            Dialogs.Expect<FrmQuoteValue>(q =>
            {
                q.Find<ListView>("lvwResults").Select(tool, result);
                q.Find<Button>("btnOk").PerformClick();
            });
            picker.PerformClick();
        }
    }

    public class DvGenerateTxtTests
    {
        const string Cls = "BelnoTor.DvGenerateTxt.dvGenText";
        /// <summary>
        /// Fields are separated by ',' and entries by ';'. Empty entries are kept, the last
        /// separator is removed, and '#' ends the text.
        /// </summary>
        const string Settings = "IsTrimEmpty=\"False\" IsRemoveTail=\"True\" CmdSeparator=\",\" GrpSeparator=\";\" TxtTail=\"#\"";
        /// <summary>
        /// Calc1.结果 is scaled as value × Rate + Offset and written as "X=" + f2 + "mm". The first
        /// run gives 2.5 × 2 + 1 = 6.00, the second 1.5 × 2 + 1 = 4.00.
        /// </summary>
        static readonly string Scaled = TextJobs.Entry("A0", "Calc1.结果", QuoteType.SingleFloat, "Rate=\"2\" IsUseRate=\"True\" Offset=\"1\" Head=\"X=\" Tail=\"mm\" Format=\"f2\"");
        /// <summary>
        /// Eva1.判定值 is False on the first run and True on the second, so the entry is written as NG
        /// and then OK.
        /// </summary>
        static readonly string Pass = TextJobs.Entry("A1", "Eva1.判定值", QuoteType.ValPass);

        static Host.Job Load(string settings, params string[] entries)
        {
            return Jobs.Load(Jobs.Measure("Calc1", "结果", "2.5;1.5") + Jobs.Measure("Eva1", "判定值", "False;True") + TextJobs.Tool("Gen1", Cls, settings, entries));
        }

        [Fact]
        public void Run_joins_scaled_entries_with_heads_tails_and_ok_ng()
        {
            var job = Load(Settings, Scaled, Pass);
            var gen = (dvGenText)job["Gen1"];
            job.Run(1);
            // The two entries are joined by ';' and ended by '#'. The tool's own 判定值 is true even
            // though the quoted Eva1 value is false.
            Assert.Equal("X=6.00mm;NG#", gen.ResultDataDict["生成文本"]);
            Assert.Equal(true, gen.ResultDataDict["判定值"]);
            // TxtDict keeps each source value before scaling: 2.5 as "2.50" and the flag as
            // "False".
            Assert.Equal(new object[] { "2.50", "False" }, gen.TxtDict.Select(d => d.Value));
            job.Run(1);
            Assert.Equal("X=4.00mm;OK#", gen.ShowText);
        }

        [Fact]
        public void Tail_separator_stays_and_empty_entries_are_kept_or_dropped()
        {
            // Calc1 has no result 无, so this entry is empty, and only its head and tail appear, as
            // "[]".
            var empty = TextJobs.Entry("A1", "Calc1.无", QuoteType.ValueString, "Head=\"[\" Tail=\"]\"");
            var job = Load(Settings.Replace("IsRemoveTail=\"True\"", "IsRemoveTail=\"False\""), Scaled, empty);
            job.Run(1);
            // With IsRemoveTail False, the ';' after the last entry stays in front of the '#'
            // tail.
            Assert.Equal("X=6.00mm;[];#", job["Gen1"].ShowText);

            job = Load(Settings.Replace("IsTrimEmpty=\"False\"", "IsTrimEmpty=\"True\""), Scaled, empty);
            job.Run(1);
            // IsTrimEmpty drops the empty entry together with its separator.
            Assert.Equal("X=6.00mm#", job["Gen1"].ShowText);
        }

        /// <summary>
        /// Each row gives the entry kind, the value put into Calc1.值, the entry attributes and the
        /// expected text. For example, 7 × 0.5 is written as "3", and the string "2.5" × 2 as "5".
        /// A PointF3 entry given a string is written as "0,0,0". A ValuesBool entry given a float
        /// is written with the NG word "F".
        /// </summary>
        public static IEnumerable<object[]> Kinds()
        {
            yield return new object[] { QuoteType.SingleInt, 7, "Rate=\"0.5\" IsUseRate=\"True\"", "3" };
            yield return new object[] { QuoteType.ValueString, "2.5", "Rate=\"2\" IsUseRate=\"True\"", "5" };
            yield return new object[] { QuoteType.PointF2, new PointF2(1, 2), "Format=\"f1\" IsUseRate=\"True\" Rate=\"10\"", "10.0|20.0" };
            yield return new object[] { QuoteType.PointF3, "x", "", "0,0,0" };
            yield return new object[] { QuoteType.RdStdRBase, new RdBase(3, 1, 2, 90), "Format=\"f1\"", "3|1.0|2.0|90.0" };
            yield return new object[] { QuoteType.ValuesFloat, new[] { 1f, 2f }, "", "1.000|2.000" };
            yield return new object[] { QuoteType.ValuesBool, new[] { true, false }, "OK=\"P\" NG=\"F\"", "P|F" };
            yield return new object[] { QuoteType.ValuesBool, 1f, "OK=\"P\" NG=\"F\"", "F" };
            yield return new object[] { QuoteType.ListRdRse, new List<RdBase> { new RdBase(1, 1, 2, 0) }, "", "1|1.000|2.000|0.000" };
            yield return new object[] { QuoteType.ValuesStr, new[] { "a", "b" }, "", "a|b" };
        }

        [Theory]
        [MemberData(nameof(Kinds))]
        public void Each_kind_is_written_as_its_rule_says(QuoteType type, object value, string attributes, string text)
        {
            // The fields of one value are joined by '|'; with no TxtTail nothing follows the last
            // field.
            var job = Load("CmdSeparator=\"|\" GrpSeparator=\";\" IsRemoveTail=\"True\"", TextJobs.Entry("A0", "Calc1.值", type, attributes));
            job["Calc1"].SetResultData("值", value);
            job["Gen1"].Execute();
            Assert.Equal(text, job["Gen1"].ShowText);
        }

        [Fact]
        public void Scaling_a_record_leaves_the_source_record_as_it_was()
        {
            // Rate 2 applies to the X and Y of the record, while its number and angle stay
            // unscaled.
            var job = Load("CmdSeparator=\"|\" IsRemoveTail=\"True\"", TextJobs.Entry("A0", "Calc1.值", QuoteType.RdStdRBase, "Format=\"f1\" IsUseRate=\"True\" Rate=\"2\""));
            var record = new RdBase(3, 1, 2, 90);
            job["Calc1"].SetResultData("值", record);
            job["Gen1"].Execute();
            job["Gen1"].Execute();
            // The second run still gives 2.0 and 4.0, not 4.0 and 8.0, so a run never scales the
            // source record in place.
            Assert.Equal("3|2.0|4.0|90.0", job["Gen1"].ShowText);
            Assert.Equal("3,1,2,90", record.ToString());
        }

        [Fact]
        public void Loop_bound_entry_follows_the_loop_index_after_reload()
        {
            // The [0] index of a loop-bound entry is replaced by the loop index that is current
            // when the tool runs.
            var job = Load(Settings, TextJobs.Entry("A0", "Calc1.值[0]", QuoteType.SingleFloat, "IsForLoop=\"True\" Format=\"f1\""));
            var gen = (dvGenText)Jobs.Reload(job)["Gen1"];
            gen.toolInst["Calc1"].SetResultData("值", new[] { 1f, 2f, 3f });
            // Loop index 2 selects the third element, 3, which is written with f1 and the '#'
            // tail.
            gen.SetRoiInstanceIndex(2);
            gen.Execute();
            Assert.Equal("3.0#", gen.ShowText);
        }

        [Fact]
        public void Dialog_adds_removes_and_sets_entries()
        {
            var job = Load(Settings, Scaled, Pass);
            job.Run(1);
            bool okPanel = false, valueBox = false;
            Dialogs.Expect<FrmGenText>(f =>
            {
                Assert.NotNull(f.Icon);
                // Choosing the ValPass kind before Add enables the OK/NG panel and makes the value
                // box editable.
                f.Find<ComboBox>("cbxQuoteType").SelectedIndex = (int)QuoteType.ValPass;
                f.Find<Button>("btnAdd").PerformClick();
                okPanel = f.Find<Panel>("pnlBOOL").Enabled;
                valueBox = !f.Find<TextBox>("tbxSelectedValue").ReadOnly;
                TextJobs.Pick(f.Find<Button>("btnSelectionValue"), "Eva1", "判定值");
                f.Find<TextBox>("tbxOK").Text = "PASS";
                f.Find<TextBox>("tbxNG").Text = "FAIL";
                f.Find<TextBox>("tbxHead").Text = "R=";
                // One decimal place is saved as the format "f1".
                f.Find<TextBox>("tbxDeciPlaces").Text = "1";
                f.Find<TextBox>("tbxGrpSeparator").Text = "/";
                f.Find<Button>("btnSetVar").PerformClick();
                var list = f.Find<ListView>("lvwContext");
                list.Items[0].Selected = true;
                // Removing the first entry, Scaled, leaves Pass and the new entry, now joined by
                // the group separator "/".
                f.Find<Button>("btnRemoveAt").PerformClick();
                f.Find<Button>("btnTest").PerformClick();
                // Eva1 was False on the run before the dialog, so Pass writes NG and the new entry
                // writes "R=" + FAIL.
                Assert.Equal("NG/R=FAIL#", f.Find<TextBox>("tbxShowText").Text);
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Gen1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.True(okPanel);
            Assert.True(valueBox);

            var gen = (dvGenText)Host.Job.Load(job.FilePath)["Gen1"];
            Assert.Equal(2, gen.TxtDict.Count);
            var added = gen.TxtDict[1];
            Assert.Equal(QuoteType.ValPass, added.QType);
            Assert.Equal("Eva1.判定值", added.QtData.ToString());
            Assert.Equal(new[] { "PASS", "FAIL", "R=", "f1" }, new[] { added.OK, added.NG, added.Head, added.sFormat });
            // After reloading, Eva1 first yields False again, so the saved tool gives the same
            // text as the dialog test did.
            gen.toolInst["Eva1"].Execute();
            gen.Execute();
            Assert.Equal("NG/R=FAIL#", gen.ShowText);
        }

        [Fact]
        public void Copy_keeps_entries_and_remove_clears_their_sources()
        {
            var job = Load(Settings, Scaled, Pass);
            var copy = (dvGenText)job.Copy("Gen1", "Gen2");
            Assert.Equal(new[] { "Calc1.结果", "Eva1.判定值" }, copy.TxtDict.Select(d => d.QtData.ToString()));
            // The copy holds its own entry objects, not the ones of Gen1.
            Assert.NotSame(((dvGenText)job["Gen1"]).TxtDict[0], copy.TxtDict[0]);
            Assert.Equal("#", copy.TxtTail);

            // Removing Calc1 clears the source of the first entry in the saved copy, and the other
            // entry keeps its source.
            job.Remove("Calc1");
            var gen = (dvGenText)Host.Job.Load(job.FilePath)["Gen2"];
            Assert.Equal(new[] { "", "Eva1.判定值" }, gen.TxtDict.Select(d => d.QtData.ToString()));
        }
    }
}
