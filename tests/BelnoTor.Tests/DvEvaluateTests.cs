/*
 * Tests a numeric evaluation tool that judges each item's quoted value against limits by a rule
 * and combines the items by AND or OR. It reports the combined verdict, an OK or NG text, a T/F
 * summary and a bit pattern of passing items. EvaJobs builds job XML shared with the calculator
 * and text tests and drives the FrmQuoteValue picker. The tests run Eva1 over three measurements,
 * check every rule on EvaBase alone and edit Eva1 through FrmEvaluate. They also copy four kinds
 * of tools, then remove sources and check what each saved copy keeps.
 */
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvEvaluate;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    /// <summary>Job pieces of the evaluation and calculator tests.</summary>
    static class EvaJobs
    {
        /// <summary>A tool element whose settings are the given attributes and child elements.</summary>
        public static string Tool(string name, string className, string attributes, string children)
        {
            // Tool-level settings go on Params as attributes, and per-item elements go inside it,
            // so one Params element carries both.
            return "<Tool Name=\"" + name + "\" Class=\"" + className + "\"><Params " + attributes + ">" + children + "</Params></Tool>";
        }

        /// <summary>Clicks a picker button and picks a tool's result in FrmQuoteValue.</summary>
        public static void Pick(Button picker, string tool, string result)
        {
            // The handler is queued before the click because the picker form is expected to show
            // during that click; the handler selects the tool's result row and confirms.
            Dialogs.Expect<FrmQuoteValue>(q =>
            {
                q.Find<ListView>("lvwResults").Select(tool, result);
                q.Find<Button>("btnOk").PerformClick();
            });
            picker.PerformClick();
        }

        /// <summary>
        /// Writes item i as element A{i} with Value 0, the rule as its int, and both limits;
        /// ToolDesp is the name used in the summary string.
        /// </summary>
        public static string Item(int i, string tool, string result, EvaOpt opt, float min, float max, string desc)
        {
            return "<A" + i + " TlName=\"" + tool + "\" RstName=\"" + result + "\" InstTxt=\"\" Value=\"0\" eOpt=\"" + (int)opt +
                "\" MaxLimit=\"" + max + "\" MinLimit=\"" + min + "\" ToolDesp=\"" + desc + "\"/>";
        }

        public static string Measures()
        {
            // The values 10, 25 and 150 are what Eva1's three items judge.
            return Jobs.Measure("Tool1", "长度", "10") + Jobs.Measure("Tool2", "角度", "25") + Jobs.Measure("Tool3", "面积", "150");
        }

        /// <summary>Eva1 judging 长度 in [9.5,10.5], 角度 &gt; 30 and 面积 in (100,200).</summary>
        public static string Eva1(bool or = false)
        {
            // DetectionNumber 3 matches the three items, and or is written through bool's ToString
            // as True or False.
            return Tool("Eva1", "BelnoTor.DvEvaluate.dvEvaluate",
                "Ok=\"OK\" Ng=\"NG\" sFloatFormat=\"f3\" DetectionNumber=\"3\" IsNotStatistic=\"False\" IsOperateOR=\"" + or + "\"",
                Item(0, "Tool1", "长度", EvaOpt.属于含边界, 9.5f, 10.5f, "长度") + Item(1, "Tool2", "角度", EvaOpt.大于, 30, 0, "角度") +
                Item(2, "Tool3", "面积", EvaOpt.属于除边界, 100, 200, "面积"));
        }

        public static object[] Verdict(DvTsBase tool)
        {
            // The order is verdict, converted text, summary string and bit pattern, which every
            // expected array here follows.
            return new[] { "判定值", "结果转换", "结果字符串", "结果位排列" }.Select(n => tool.ResultDataDict[n]).ToArray();
        }
    }

    public class DvEvaluateTests
    {
        [Theory]
        [InlineData(false, false, "NG")]
        [InlineData(true, true, "OK")]
        public void Run_judges_each_item_and_combines_them(bool or, bool verdict, string text)
        {
            var job = Jobs.Load(EvaJobs.Measures() + EvaJobs.Eva1(or));
            job.Run(1);
            var eva = job["Eva1"];
            // 长度 10 is in [9.5,10.5] (T), 角度 25 is not above 30 (F), and 面积 150 is in (100,200)
            // (T). So AND gives NG, OR gives OK, and the bits are 1 + 4 = 5, with item i setting
            // bit i.
            Assert.Equal(new object[] { verdict, text, "长度:T,角度:F,面积:T", 5 }, EvaJobs.Verdict(eva));
            Assert.Equal(new object[] { true, false, true }, new[] { "单项结果0", "单项结果1", "单项结果2" }.Select(n => eva.ResultDataDict[n]));
            // ToolState follows the combined verdict.
            Assert.Equal(verdict, eva.ToolPty.ToolState);
            Assert.Equal("评估结果：长度:T,角度:F,面积:T", eva.ShowText);
        }

        [Theory]
        [InlineData(false, true, "1")]
        [InlineData(true, false, "2")]
        public void With_no_items_and_gives_OK_and_or_gives_NG(bool or, bool verdict, string text)
        {
            var job = Jobs.Load(EvaJobs.Tool("Eva1", "BelnoTor.DvEvaluate.dvEvaluate", "IsOperateOR=\"" + or + "\"", ""));
            job.Run(1);
            // AND over no items is true and OR is false. With no Ok or Ng text set, the texts are
            // expected to be 1 and 2, the summary empty and the bits 0.
            Assert.Equal(new object[] { verdict, text, "", 0 }, EvaJobs.Verdict(job["Eva1"]));
        }

        // Limits 1 and 2; the single-bound rules compare with the lower limit only.
        [Theory]
        [InlineData(EvaOpt.属于含边界, 1f, true)]
        [InlineData(EvaOpt.属于含边界, 2f, true)]
        [InlineData(EvaOpt.属于含边界, 2.5f, false)]
        [InlineData(EvaOpt.属于除边界, 1f, false)]
        [InlineData(EvaOpt.属于除边界, 2f, false)]
        [InlineData(EvaOpt.属于除边界, 1.5f, true)]
        [InlineData(EvaOpt.区间外含边界, 1f, true)]
        [InlineData(EvaOpt.区间外含边界, 2f, true)]
        [InlineData(EvaOpt.区间外含边界, 1.5f, false)]
        [InlineData(EvaOpt.区间外除边界, 1f, false)]
        [InlineData(EvaOpt.区间外除边界, 2f, false)]
        [InlineData(EvaOpt.区间外除边界, 0.5f, true)]
        [InlineData(EvaOpt.大于, 1f, false)]
        [InlineData(EvaOpt.大于, 1.5f, true)]
        [InlineData(EvaOpt.小于, 1f, false)]
        [InlineData(EvaOpt.小于, 0.5f, true)]
        [InlineData(EvaOpt.等于, 1f, true)]
        [InlineData(EvaOpt.等于, 2f, false)]
        [InlineData(EvaOpt.不等于, 1f, false)]
        [InlineData(EvaOpt.不等于, 2f, true)]
        [InlineData(EvaOpt.大于等于, 1f, true)]
        [InlineData(EvaOpt.大于等于, 0.5f, false)]
        [InlineData(EvaOpt.小于等于, 1f, true)]
        [InlineData(EvaOpt.小于等于, 1.5f, false)]
        public void Each_rule_judges_its_bounds(EvaOpt opt, float value, bool expected)
        {
            // QtData is a PropertyPath built from the value, so SetValue needs no job.
            var eva = new EvaBase { eOpt = opt, MinLimit = 1, MaxLimit = 2, QtData = new PropertyPath(value) };
            eva.SetValue(null);
            Assert.Equal(expected, eva.ValueB);
        }

        [Fact]
        public void Dialog_sets_items_texts_and_options_kept_after_reload()
        {
            var job = Jobs.Load(EvaJobs.Measures() + EvaJobs.Eva1());
            job.Run(1);
            string value = null, shown = null;
            Dialogs.Expect<FrmEvaluate>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Eva1", f.Text);
                var list = f.Find<ListView>("lvwContext");
                // Item 1, 角度, shows 25 from the last run.
                list.Select("1");
                value = f.Find<TextBox>("tbxValue").Text;
                // 大于等于 with a lower limit of 25 makes 角度's 25 pass.
                f.Find<ComboBox>("cbxOpt").SelectedIndex = (int)EvaOpt.大于等于;
                f.Find<TextBox>("tbxMin").Text = "25";
                f.Find<Button>("btnSet").PerformClick();
                f.Find<Button>("btnAdd").PerformClick();
                EvaJobs.Pick(f.Find<Button>("btnQuote"), "Tool3", "面积");
                f.Find<TextBox>("tbxDesc").Text = "面积2";
                // For the new 面积2 item, 150 lies outside (0,100), so it passes.
                f.Find<ComboBox>("cbxOpt").SelectedIndex = (int)EvaOpt.区间外除边界;
                f.Find<TextBox>("tbxMin").Text = "0";
                f.Find<TextBox>("tbxMax").Text = "100";
                f.Find<Button>("btnSet").PerformClick();
                list.Select("0");
                // Removing item 0, 长度, leaves 角度, 面积 and 面积2.
                f.Find<Button>("btnRemove").PerformClick();
                f.Find<TextBox>("tbxOk").Text = "PASS";
                f.Find<TextBox>("tbxNg").Text = "FAIL";
                // Two decimals are saved as sFloatFormat f2.
                f.Find<TextBox>("tbxDecimals").Text = "2";
                foreach (var name in new[] { "chkOperateOR", "chkNotStatistic" })
                {
                    var chk = f.Find<CheckBox>(name);
                    chk.Focus();
                    chk.Checked = true;
                }
                f.Find<Button>("btnTest").PerformClick();
                shown = f.Find<TextBox>("tbxShowText").Text;
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Eva1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal("25", value);
            Assert.Equal("评估结果：角度:T,面积:T,面积2:T", shown);

            var reloaded = Host.Job.Load(job.FilePath);
            var eva = (dvEvaluate)reloaded["Eva1"];
            Assert.Equal(new[] { "角度", "面积", "面积2" }, eva.TxtList.Select(t => t.ToolDesc));
            Assert.Equal(new[] { EvaOpt.大于等于, EvaOpt.属于除边界, EvaOpt.区间外除边界 }, eva.TxtList.Select(t => t.eOpt).ToArray());
            Assert.Equal(25f, eva.TxtList[0].MinLimit);
            Assert.Equal("Tool3.面积", eva.TxtList[2].QtData.ToString());
            Assert.Equal(new[] { 0f, 100f }, new[] { eva.TxtList[2].MinLimit, eva.TxtList[2].MaxLimit });
            Assert.Equal(new object[] { "PASS", "FAIL", "f2", true, true }, new object[] { eva.Ok, eva.Ng, eva.sFloatFormat, eva.IsOperateOR, eva.IsNotStatistic });
            // After reload there is exactly one 单项结果 per item.
            Assert.Equal(3, eva.ResultDataDict.Keys.Count(k => k.StartsWith("单项结果")));
            reloaded.Run(1);
            // OR is on and all three items pass, so the bits are 1 + 2 + 4 = 7.
            Assert.Equal(new object[] { true, "PASS", "角度:T,面积:T,面积2:T", 7 }, EvaJobs.Verdict(eva));
        }

        [Fact]
        public void Copies_keep_settings_and_remove_clears_links()
        {
            // Eva1 runs in OR mode. The calculator's Context0 uses placeholders while Context1
            // names Tool2 directly, the text evaluation has Ok and Ng texts, and dvShortEva has no
            // settings.
            var job = Jobs.Load(EvaJobs.Measures() + Jobs.Measure("Reader", "条码", "ABC123") + EvaJobs.Eva1(true) +
                DvCalculatorTests.Calc("Calc1", "IsUseInVar=\"True\" Context0=\"x0+x1\" Context1=\"Tool2.角度+1\"",
                    DvCalculatorTests.Input("Tool1", "长度", 0), DvCalculatorTests.Input("Tool2", "角度", 0)) +
                EvaJobs.Tool("EvaT1", "BelnoTor.DvEvaText.dvEvaText", "Ok=\"PASS\" Ng=\"FAIL\"",
                    DvEvaTextTests.Item(0, "ABC123", DvEvaText.EvaTxtBase.OptType.相等, "条码")) +
                Jobs.Tool("Short1", "BelnoTor.ShortcutEva.dvShortEva", ""));
            job.Run(1);
            foreach (var name in new[] { "Calc", "Eva", "EvaT", "Short" })
                job.Copy(name + "1", name + "2");
            var calc = (DvCalculator.dvCalculator)job["Calc2"];
            // Checked before the second run: Tool2's 25 + 1 is 26.
            Assert.Equal(26f, calc.ResultDataDict["ASN2"]);
            job.Run(1);
            // The copy keeps OR, so one failing item still gives OK.
            Assert.Equal(new object[] { true, "OK", "长度:T,角度:F,面积:T", 5 }, EvaJobs.Verdict(job["Eva2"]));
            Assert.Equal(new object[] { true, "PASS", "条码:True", 1 }, EvaJobs.Verdict(job["EvaT2"]));
            Assert.Equal("FAIL", ((DvEvaText.dvEvaText)job["EvaT2"]).Ng);
            // x0 is √10 ≈ 3.162 and x1 is √25 = 5, so x0+x1 ≈ 8.162, compared to three places.
            Assert.Equal(8.162f, (float)calc.ResultDataDict["ASN1"], 3);
            Assert.Equal(true, job["Short2"].ResultDataDict["判定值"]);

            job.Remove("Tool2");
            job.Remove("Reader");
            var reloaded = Host.Job.Load(job.FilePath);
            calc = (DvCalculator.dvCalculator)reloaded["Calc2"];
            Assert.Equal(new[] { "Tool1.长度", "" }, calc.TxtDict.Select(t => t.QtData.ToString()));
            // Context0 uses only placeholders and is kept, while Context1 named the removed Tool2
            // and is cleared.
            Assert.Equal(new[] { "x0+x1", "" }, calc.ASNRst.Take(2).Select(a => a.Context));
            // Only the 角度 item lost its link; the other two items keep theirs.
            Assert.Equal(new[] { "Tool1.长度", "", "Tool3.面积" }, ((dvEvaluate)reloaded["Eva2"]).TxtList.Select(t => t.QtData.ToString()));
            var evaT = ((DvEvaText.dvEvaText)reloaded["EvaT2"]).TxtList[0];
            // The left link is empty, but the last left text, ABC123, stays.
            Assert.Equal(new object[] { true, "ABC123" }, new object[] { evaT.QtDataL.IsEmpty, evaT.ValueL });
        }
    }
}
