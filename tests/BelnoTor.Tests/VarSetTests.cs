/*
 * Tests for the dvVarSet tool, which writes a source value into a named result of a target tool
 * after converting it to the chosen QuoteType. The source is either a literal or another tool's
 * result. Each test builds a job from tool definitions, runs it, and checks the tools'
 * ResultDataDict and ShowText. Dialog tests queue a form handler with Dialogs.Expect before the
 * call that opens the form, then call Dialogs.Done.
 */
using System.IO;
using System.Windows.Forms;
using BelnoTor.ToolBase;
using BelnoTor.VarDefine;
using BelnoTor.VarSet;
using Xunit;

namespace BelnoTor.Tests
{
    public class VarSetTests
    {
        /// <summary>
        /// Type name of the variable tool that most tests use as the write target.
        /// </summary>
        const string VarDefine = "BelnoTor.VarDefine.dvVarDefine";

        static string Set(string name, string target, QuoteType type, string source)
        {
            // Qtype is written as the enum's integer value, and RstNameIn defaults to 变量, the
            // variable tool's result name.
            return Jobs.Tool(name, "BelnoTor.VarSet.dvVarSet", "TlNameIn=\"" + target + "\" RstNameIn=\"变量\" " + source + " Qtype=\"" + (int)type + "\"");
        }

        [Fact]
        public void Run_writes_the_source_into_the_variable()
        {
            string dir = Jobs.NewFolder();
            // Seeds the job folder with a global variable F20 holding a point, so Gvar1 has an
            // existing result for Set2 to overwrite.
            File.WriteAllText(Path.Combine(dir, "Gvar1Var.jsn"), "{\"F20\":{\"Name\":\"F20\",\"Describe\":\"\",\"Value\":{\"X\":0,\"Y\":0}}}");
            // Set2 points at F20 instead of 变量 by rewriting the RstNameIn attribute that Set
            // produced.
            var job = Jobs.Load(Jobs.Measure("Calc1", "结果", "12", "点", "3,4") + Jobs.Tool("Var1", VarDefine, "") +
                Jobs.Tool("Gvar1", "BelnoTor.SystemTool.dvGlbVar", "") +
                Set("Set1", "Var1", QuoteType.Int, "TlName=\"Calc1\" RstName=\"结果\"") +
                Set("Set2", "Gvar1", QuoteType.二维点, "TlName=\"Calc1\" RstName=\"点\"").Replace("RstNameIn=\"变量\"", "RstNameIn=\"F20\""), dir);
            // Before any run, the variable still shows its default value.
            Assert.Equal("变量：False", job["Var1"].ShowText);
            job.Run(1);
            Assert.Equal(12, job["Var1"].ResultDataDict["变量"]);
            Assert.Equal("变量：12", job["Var1"].ShowText);
            Assert.Equal("变量赋值：12", job["Set1"].ShowText);
            // 判定值 is true after a successful write.
            Assert.Equal(true, job["Set1"].ResultDataDict["判定值"]);
            // A point goes through the target's SetResultData, so the global variable also
            // publishes its X and Y.
            Assert.Equal(new PointF2(3, 4), job["Gvar1"].ResultDataDict["F20"]);
            Assert.Equal(3f, job["Gvar1"].ResultDataDict["F20X"]);
            Assert.Equal(4f, job["Gvar1"].ResultDataDict["F20Y"]);
        }

        [Fact]
        public void Each_type_writes_a_value_of_its_own_type()
        {
            // Each case gives the type, the literal source and the value expected in 变量. For Int,
            // "12.5" gives 12, not 12.5. Text that is not a point gives a default PointF2.
            var cases = new[]
            {
                new object[] { QuoteType.双精度浮点数, "12.5", 12.5d },
                new object[] { QuoteType.单精度浮点数, "12.5", 12.5f },
                new object[] { QuoteType.Int, "12.5", 12 },
                new object[] { QuoteType.字符串, "12.5", "12.5" },
                new object[] { QuoteType.二维点, "3,4", new PointF2(3, 4) },
                new object[] { QuoteType.三维点, "3,4,5", new PointF3(3, 4, 5) },
                new object[] { QuoteType.二维点, "no point", new PointF2() },
            };
            foreach (var c in cases)
            {
                // A fresh job is built for each case, so no value carries over from the previous
                // case.
                var job = Jobs.Load(Jobs.Tool("Var1", VarDefine, "") + Set("Set1", "Var1", (QuoteType)c[0], "Value=\"" + c[1] + "\""));
                job.Run(1);
                Assert.Equal(c[2], job["Var1"].ResultDataDict["变量"]);
            }
        }

        [Fact]
        public void Other_types_and_missing_targets_write_nothing()
        {
            // Set1 uses Bool, which is not converted. Set2 targets Var9, which does not exist.
            // Set3 targets 值, a result that Var1 does not have.
            var job = Jobs.Load(Jobs.Tool("Var1", VarDefine, "") + Set("Set1", "Var1", QuoteType.Bool, "Value=\"12\"") +
                Set("Set2", "Var9", QuoteType.Int, "Value=\"12\"") +
                Jobs.Tool("Set3", "BelnoTor.VarSet.dvVarSet", "TlNameIn=\"Var1\" RstNameIn=\"值\" Value=\"12\" Qtype=\"" + (int)QuoteType.Int + "\""));
            job.Run(1);
            // Var1 keeps its default false, and no new result key is created.
            Assert.Equal(false, job["Var1"].ResultDataDict["变量"]);
            Assert.False(job["Var1"].ResultDataDict.ContainsKey("值"));
            // A missing target still reports 判定值 as true.
            Assert.Equal(true, job["Set2"].ResultDataDict["判定值"]);
        }

        [Fact]
        public void Dialogs_set_target_source_and_type_and_show_the_variable()
        {
            var job = Jobs.Load(Jobs.Measure("Calc1", "结果", "12") + Jobs.Tool("Var1", VarDefine, "") +
                Jobs.Tool("Set1", "BelnoTor.VarSet.dvVarSet", ""));
            Dialogs.Expect<FrmVarSet>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Set1", f.Text);
                Pick(f.Find<Control>("uQuoteTarget").Find<Button>("btnQuote"), "Var1", "变量");
                f.Find<Control>("uQuoteValue").Find<TextBox>("tbxQuote").Text = "12";
                var type = f.Find<ComboBox>("cbxQType");
                // The type box lists six types.
                Assert.Equal(6, type.Items.Count);
                type.Focus();
                type.SelectedItem = "Int";
                // The form is closed with Cancel, yet the reload below shows the target and the
                // type were kept.
                f.Find<Button>("btnCancel").PerformClick();
            });
            Assert.True(job.ShowDialog("Set1"));
            Dialogs.Done();

            // Reloading from the saved file checks that the dialog's settings were written to
            // disk.
            job = Host.Job.Load(job.FilePath);
            var set = (dvVarSet)job["Set1"];
            Assert.Equal("Var1.变量", set.InImage.ToString());
            Assert.Equal(QuoteType.Int, set._Qtype);
            job.Run(1);
            string value = null, typeName = null;
            Dialogs.Expect<FrmVarDefine>(f =>
            {
                Assert.Equal("Var1", f.Text);
                value = f.Find<TextBox>("tbxValue").Text;
                typeName = f.Find<TextBox>("tbxType").Text;
                f.Find<Button>("btnCancel").PerformClick();
            });
            Assert.True(job.ShowDialog("Var1"));
            Dialogs.Done();
            Assert.Equal("12", value);
            // After the run, the variable's dialog shows the written value and the Int32 type
            // name.
            Assert.Equal("Int32", typeName);
        }

        [Fact]
        public void Copy_keeps_settings_and_remove_clears_links()
        {
            var job = Jobs.Load(Jobs.Measure("Calc1", "结果", "12") + Jobs.Tool("Var1", VarDefine, "") +
                Set("Set1", "Var1", QuoteType.单精度浮点数, "TlName=\"Calc1\" RstName=\"结果\""));
            job.Run(1);
            // The copied variable shows its default, not the 12 that Var1 got from the run.
            Assert.Equal("变量：False", job.Copy("Var1", "Var2").ShowText);
            var copy = (dvVarSet)job.Copy("Set1", "Set2");
            Assert.Equal("Var1.变量", copy.InImage.ToString());
            Assert.Equal("Calc1.结果", copy.ptyValue.ToString());
            Assert.Equal(QuoteType.单精度浮点数, copy._Qtype);

            // Removing the source and target tools must also clear the links on the copy. This is
            // checked on the reloaded file.
            job.Remove("Calc1");
            job.Remove("Var1");
            var set = (dvVarSet)Host.Job.Load(job.FilePath)["Set2"];
            Assert.True(set.InImage.IsEmpty);
            Assert.True(set.ptyValue.IsEmpty);
        }

        /// <summary>Clicks a picker button and picks a tool's result in FrmQuoteValue.</summary>
        internal static void Pick(Button picker, string tool, string result)
        {
            // The handler is queued before the click because the click opens the picker form.
            Dialogs.Expect<FrmQuoteValue>(q =>
            {
                q.Find<ListView>("lvwResults").Select(tool, result);
                q.Find<Button>("btnOk").PerformClick();
            });
            picker.PerformClick();
        }
    }
}
