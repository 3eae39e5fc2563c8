/*
 * Checks the dvArray tool through jobs built from text in which a measure tool, Meas1, gives one
 * ';'-separated value per cycle. The array appends the source value on cycles where Expression
 * holds and starts anew where ExpressionIni holds. It shows a count that is fixed by ValueF, or
 * dynamic with IsDynLen, through "数据数组", "数组单项n", "数值个数", "判定值" and "总结果". Other tests reload the
 * saved job and drive FrmArray, where FrmQuoteValue and FrmExpression are answered in order by
 * handlers queued through Dialogs.Expect before the click that opens them.
 */
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvArray;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvArrayTests
    {
        /// <summary>
        /// The attribute text is XML, so &amp;gt; and &amp;lt; are escaped here and come back as
        /// &gt; and &lt; after loading. Positive values are appended and a negative value resets
        /// the array.
        /// </summary>
        const string Append = "Expression=\"Meas1.结果 &gt; 0\" ExpressionIni=\"Meas1.结果 &lt; 0\" ";

        /// <summary>
        /// QType is stored as the enum's integer. ValueF 3 is the constant length that PtyCnt
        /// gives, and DetectionNumber 3 is the number of slots.
        /// </summary>
        static string Array(QuoteType type, string attributes)
        {
            return Jobs.Tool("Ary1", "BelnoTor.DvArray.dvArray", "QType=\"" + (int)type + "\" DetectionNumber=\"3\" ValueF=\"3\" " +
                "TlNameAry=\"Meas1\" RstNameAry=\"结果\" " + attributes);
        }

        static dvArray Run(string values, int cycles, string attributes = Append, QuoteType type = QuoteType.Float)
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "结果", values) + Array(type, attributes));
            job.Run(cycles);
            return (dvArray)job["Ary1"];
        }

        /// <summary>
        /// After three cycles with 1.5, 2.5 and 4, the array holds those three values as floats,
        /// each copied into "数组单项0" to "数组单项2". ShowText starts with the count, followed by " |"
        /// and each value.
        /// </summary>
        [Fact]
        public void Run_collects_values_up_to_the_count()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "结果", "1.5;2.5;4;5") + Array(QuoteType.Float, Append));
            var ary = (dvArray)job["Ary1"];
            job.Run(3);
            Assert.Equal(new[] { 1.5f, 2.5f, 4f }, ary.ResultDataDict["数据数组"]);
            Assert.Equal(new object[] { 1.5f, 2.5f, 4f }, new[] { "数组单项0", "数组单项1", "数组单项2" }.Select(n => ary.ResultDataDict[n]));
            Assert.Equal(3, ary.ResultDataDict["数值个数"]);
            Assert.Equal(true, ary.ResultDataDict["判定值"]);
            Assert.Equal("3 |1.5 |2.5 |4", ary.ShowText);

            // A fourth value is still appended to "数据数组". No fourth slot is added, and the count
            // stays at the fixed 3.
            job.Run(1);
            Assert.Equal(new[] { 1.5f, 2.5f, 4f, 5f }, ary.ResultDataDict["数据数组"]);
            Assert.False(ary.ResultDataDict.ContainsKey("数组单项3"));
            Assert.Equal(3, ary.ResultDataDict["数值个数"]);
        }

        /// <summary>
        /// With IsDynLen the count follows the held values, so four collected values give 4.
        /// </summary>
        [Fact]
        public void Dynamic_length_counts_the_held_values()
        {
            var ary = Run("1.5;2.5;4;5", 4, Append + "IsDynLen=\"True\"");
            Assert.Equal(4, ary.ResultDataDict["数值个数"]);
        }

        /// <summary>
        /// Here -1 matches ExpressionIni, which empties the array, and -1 itself is not collected
        /// because it fails "&gt; 0". Then 7 starts the new array. Slot 1 is cleared to the integer
        /// 0, not to a float.
        /// </summary>
        [Fact]
        public void Reset_condition_starts_a_new_array_and_clears_the_slots()
        {
            var ary = Run("1.5;2.5;-1;7", 4);
            Assert.Equal(new[] { 7f }, ary.ResultDataDict["数据数组"]);
            Assert.Equal(7f, ary.ResultDataDict["数组单项0"]);
            Assert.Equal(0, ary.ResultDataDict["数组单项1"]);
            Assert.Equal("3 |7", ary.ShowText);
        }

        /// <summary>
        /// A value is collected while "复位" is 0 and the array resets when it is 1. "总结果" ANDs the
        /// collected booleans: true, true, then false once False arrives.
        /// </summary>
        [Fact]
        public void Bool_overall_result_is_the_and_since_the_last_reset()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "结果", "True;True;False;True", "复位", "0;0;0;1") +
                Array(QuoteType.Bolean, "Expression=\"Meas1.复位 == 0\" ExpressionIni=\"Meas1.复位 == 1\""));
            var ary = (dvArray)job["Ary1"];
            job.Run(2);
            Assert.Equal(true, ary.ResultDataDict["总结果"]);
            job.Run(1);
            Assert.Equal(false, ary.ResultDataDict["总结果"]);
            Assert.Equal(new[] { true, true, false }, ary.ResultDataDict["数据数组"]);
            // On the reset cycle DictAry is emptied, but "总结果" still reads false.
            job.Run(1);
            Assert.Equal(false, ary.ResultDataDict["总结果"]);
            Assert.Empty((System.Collections.IList)ary.DictAry);
        }

        /// <summary>
        /// Jobs.Reload saves and reloads the job. The checks cover the enum, both flags, the
        /// unescaped expressions, the source path and the constant count.
        /// </summary>
        [Fact]
        public void Settings_are_kept_after_save_and_reload()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "结果", "1.5;2.5") + Array(QuoteType.Float, Append + "IsDynLen=\"True\" isExpLoopSet=\"True\""));
            var ary = (dvArray)Jobs.Reload(job)["Ary1"];
            Assert.Equal(QuoteType.Float, ary.QType);
            Assert.True(ary.IsDynLen);
            Assert.True(ary.isExpLoopSet);
            Assert.Equal("Meas1.结果 > 0", ary.Expression);
            Assert.Equal("Meas1.结果 < 0", ary.ExpressionIni);
            Assert.Equal("Meas1.结果", ary.PtyAry.ToString());
            Assert.Equal(3f, ary.PtyCnt.ValueF(ary.toolInst));
            // Meas1 runs first so that its first value, 1.5, is current when the array reads it. A
            // single Execute then collects that value.
            ary.toolInst["Meas1"].Execute();
            ary.Execute();
            Assert.Equal("3 |1.5", ary.ShowText);
        }

        /// <summary>
        /// Expression "True" collects on every cycle, so two cycles give 1.5 and 2.5. The array
        /// view is expected to list three rows, with 0 in the slot that is not filled.
        /// </summary>
        [Fact]
        public void Dialog_sets_sources_length_and_conditions()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "结果", "1.5;2.5", "数量", "2", "值", "7") + Array(QuoteType.Float, "Expression=\"True\""));
            job.Run(2);
            string[] rows = null;
            Dialogs.Expect<FrmArray>(f =>
            {
                Assert.NotNull(f.Icon);
                f.Find<Button>("btnShowArray").PerformClick();
                rows = f.Find<ListView>("lvwContext").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                Pick(f.Find<Control>("uQuoteCount").Find<Button>("btnQuote"), "Meas1", "数量");
                Pick(f.Find<Control>("uQuoteArray").Find<Button>("btnQuote"), "Meas1", "值");
                var length = f.Find<ComboBox>("cbxArrayType");
                // Index 1 of cbxArrayType is expected to turn on IsDynLen, as checked after the
                // reload.
                length.Focus();
                length.SelectedIndex = 1;
                // The first FrmExpression is built from parts: the picked path, the operator and
                // the value give "Meas1.结果 > 2". It is queued before btnSetCondition, which opens
                // it.
                Dialogs.Expect<FrmExpression>(x =>
                {
                    Pick(x.Find<Button>("btnPath"), "Meas1", "结果");
                    x.Find<ComboBox>("cbxOperator").SelectedItem = ">";
                    x.Find<TextBox>("tbxValue").Text = "2";
                    x.Find<Button>("btnOk").PerformClick();
                });
                f.Find<Button>("btnSetCondition").PerformClick();
                // The second FrmExpression takes typed text, which becomes ExpressionIni once
                // btnIniCondition opens it.
                Dialogs.Expect<FrmExpression>(x =>
                {
                    x.Find<TextBox>("tbxExpress").Text = "Meas1.结果 < 0";
                    x.Find<Button>("btnOk").PerformClick();
                });
                f.Find<Button>("btnIniCondition").PerformClick();
                f.Find<Button>("btnCancel").PerformClick();
            });
            // btnCancel still leads to true and a saved job, which is reloaded below to check the
            // new sources, length mode and conditions.
            bool ok = job.ShowDialog("Ary1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal(new[] { "1.5", "2.5", "0" }, rows);

            var ary = (dvArray)Host.Job.Load(job.FilePath)["Ary1"];
            Assert.Equal("Meas1.数量", ary.PtyCnt.ToString());
            Assert.Equal("Meas1.值", ary.PtyAry.ToString());
            Assert.True(ary.IsDynLen);
            Assert.Equal("Meas1.结果 > 2", ary.Expression);
            Assert.Equal("Meas1.结果 < 0", ary.ExpressionIni);
        }

        /// <summary>Clicks a picker button and picks a tool's result in FrmQuoteValue.</summary>
        static void Pick(Button picker, string tool, string result)
        {
            // The handler is queued before the click, since the click opens FrmQuoteValue. The
            // handler picks the row whose tool and result match, then confirms.
            Dialogs.Expect<FrmQuoteValue>(q =>
            {
                q.Find<ListView>("lvwResults").Select(tool, result);
                q.Find<Button>("btnOk").PerformClick();
            });
            picker.PerformClick();
        }

        /// <summary>
        /// The copy keeps the source, the condition and the constant count. Removing Meas1 is
        /// expected to empty Ary2's source and to clear both expressions, which refer to Meas1.
        /// </summary>
        [Fact]
        public void Copy_keeps_settings_and_remove_clears_links()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "结果", "1.5") + Array(QuoteType.Float, Append));
            var copy = (dvArray)job.Copy("Ary1", "Ary2");
            Assert.Equal("Meas1.结果", copy.PtyAry.ToString());
            Assert.Equal("Meas1.结果 > 0", copy.Expression);
            Assert.Equal(3f, copy.PtyCnt.ValueF(job.toolInst));

            job.Remove("Meas1");
            var ary = (dvArray)Host.Job.Load(job.FilePath)["Ary2"];
            Assert.True(ary.PtyAry.IsEmpty);
            Assert.Equal("", ary.Expression);
            Assert.Equal("", ary.ExpressionIni);
        }

        [Fact]
        public void Loop_index_retargets_the_source_and_the_condition()
        {
            // The first array is renamed Ary0 and collects 1.5, 2.5 and 4. Ary1 reads entry [0] of
            // Ary0's array with IsForLoop, and isExpLoopSet ties its condition to the same index.
            var job = Jobs.Load(Jobs.Measure("Meas1", "结果", "1.5;2.5;4") +
                Array(QuoteType.Float, "Expression=\"True\"").Replace("Ary1", "Ary0") +
                Jobs.Tool("Ary1", "BelnoTor.DvArray.dvArray", "QType=\"" + (int)QuoteType.Float + "\" ValueF=\"3\" " +
                    "TlNameAry=\"Ary0\" RstNameAry=\"数据数组\" InstTxtAry=\"[0]\" IsForLoop=\"True\" " +
                    "isExpLoopSet=\"True\" Expression=\"Ary0.数据数组[0] &gt; 2\""));
            job.Run(3);
            var ary = (dvArray)job["Ary1"];
            // Loop index 2 rewrites [0] to [2] both in the source path and in the condition. Entry
            // [2] is 4, which passes "> 2", so Execute collects just 4. Entry [0], 1.5, failed the
            // condition during the earlier runs, so nothing had been collected before.
            ary.SetRoiInstanceIndex(2);
            Assert.Equal("Ary0.数据数组[2]", ary.PtyAry.ToString());
            Assert.Equal("Ary0.数据数组[2] > 2", ary.Expression);
            ary.Execute();
            Assert.Equal(new[] { 4f }, ary.ResultDataDict["数据数组"]);
        }
    }
}
