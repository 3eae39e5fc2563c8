/*
 * Tests a text evaluation tool that compares pairs of left and right texts, each taken from a
 * quoted result or a constant, and combines the item verdicts into one. Item builds an item
 * element, and Tools gives a job with two items over Reader's 条码. The tests run that job, check
 * each compare rule on EvaTxtBase alone, and use FrmEvaText to change, add and unlink items. They
 * then check what a reload of the saved file keeps.
 */
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvEvaText;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvEvaTextTests
    {
        internal static string Item(int i, string right, EvaTxtBase.OptType opt, string desc)
        {
            // The left side is always linked to Reader's 条码, while the right side has no source,
            // so ValueR is the constant right text.
            return "<A" + i + " TlName=\"Reader\" RstName=\"条码\" InstTxt=\"\" Value=\"\" TlNameR=\"\" RstNameR=\"\" InstTxtR=\"\" ValueR=\"" +
                right + "\" eOpt=\"" + (int)opt + "\" ToolDesp=\"" + desc + "\"/>";
        }

        static string Tools()
        {
            // DetectionNumber 2 matches the two items passed as children.
            return Jobs.Measure("Reader", "条码", "ABC123") + EvaJobs.Tool("EvaT1", "BelnoTor.DvEvaText.dvEvaText", "DetectionNumber=\"2\"",
                Item(0, "ABC123", EvaTxtBase.OptType.相等, "条码") + Item(1, "XYZ", EvaTxtBase.OptType.包含, "前缀"));
        }

        [Fact]
        public void Run_compares_each_pair_and_combines_them()
        {
            var job = Jobs.Load(Tools());
            job.Run(1);
            var eva = job["EvaT1"];
            // 条码 equals ABC123 and passes, but XYZ is not in ABC123, so 前缀 fails. The combined
            // verdict is false, 结果转换 is "2" with no Ng text set, and 结果位排列 is 1 because only item
            // 0 sets its bit.
            Assert.Equal(new object[] { false, "2", "条码:True,前缀:False", 1 }, EvaJobs.Verdict(eva));
            Assert.Equal(new object[] { true, false }, new[] { "单项结果0", "单项结果1" }.Select(n => eva.ResultDataDict[n]));
            Assert.Equal("评估结果字符串：条码:True,前缀:False", eva.ShowText);
        }

        [Theory]
        [InlineData(EvaTxtBase.OptType.相等, "ABC123", true)]
        [InlineData(EvaTxtBase.OptType.相等, "abc123", false)]
        [InlineData(EvaTxtBase.OptType.相等, "ABC", false)]
        [InlineData(EvaTxtBase.OptType.包含, "ABC", true)]
        [InlineData(EvaTxtBase.OptType.包含, "abc", false)]
        public void Equal_is_exact_and_contains_finds_the_right_text_in_the_left(EvaTxtBase.OptType opt, string right, bool expected)
        {
            // Set up without a job: SetValue is called with null, and ValueB holds the comparison
            // of ValueLeft with ValueRight; both rules are case-sensitive.
            var eva = new EvaTxtBase { eOpt = opt, ValueLeft = "ABC123", ValueRight = right };
            eva.SetValue(null);
            Assert.Equal(expected, eva.ValueB);
        }

        [Fact]
        public void Dialog_sets_items_and_texts_kept_after_reload()
        {
            var job = Jobs.Load(Tools());
            job.Run(1);
            string left = null, shown = null;
            Dialogs.Expect<FrmEvaText>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("EvaT1", f.Text);
                var list = f.Find<ListView>("lvwContext");
                // Selecting item 1, 前缀, shows its left text, ABC123 read from Reader.
                list.Select("1");
                left = f.Find<TextBox>("tbxLeftValue").Text;
                f.Find<TextBox>("tbxRightValue").Text = "ABC";
                // The right text ABC makes 前缀 pass, because ABC123 contains it.
                f.Find<Button>("btnSet").PerformClick();
                f.Find<Button>("btnAdd").PerformClick();
                f.Find<TextBox>("tbxLeftValue").Text = "123";
                EvaJobs.Pick(f.Find<Button>("btnRightQuote"), "Reader", "条码");
                f.Find<ComboBox>("cbxOpt").SelectedIndex = (int)EvaTxtBase.OptType.包含;
                f.Find<TextBox>("tbxDesc").Text = "后缀";
                f.Find<Button>("btnSet").PerformClick();
                list.Select("0");
                // Unlinking item 0's left source does not change its verdict in the test result,
                // and after reload its QtDataL is empty.
                f.Find<Button>("btnLeftDelete").PerformClick();
                f.Find<TextBox>("tbxOk").Text = "PASS";
                f.Find<TextBox>("tbxNg").Text = "FAIL";
                f.Find<Button>("btnTest").PerformClick();
                shown = f.Find<TextBox>("tbxShowText").Text;
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("EvaT1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal("ABC123", left);
            // 后缀 compares the constant left text 123 with Reader's ABC123 on the right, and 123
            // does not contain ABC123, so it is False.
            Assert.Equal("评估结果字符串：条码:True,前缀:True,后缀:False", shown);

            var reloaded = Host.Job.Load(job.FilePath);
            var eva = (dvEvaText)reloaded["EvaT1"];
            Assert.Equal(new[] { "条码", "前缀", "后缀" }, eva.TxtList.Select(t => t.ToolDesc));
            Assert.Equal(new[] { "", "Reader.条码", "" }, eva.TxtList.Select(t => t.QtDataL.ToString()));
            Assert.Equal("Reader.条码", eva.TxtList[2].QtDataR.ToString());
            Assert.Equal(new[] { "ABC123", "ABC", "ABC123" }, eva.TxtList.Select(t => t.ValueR));
            Assert.Equal(new[] { "PASS", "FAIL" }, new[] { eva.Ok, eva.Ng });
            reloaded.Run(1);
            // The bit pattern 3 is 1 + 2 for items 0 and 1 passing, and 结果转换 now shows the Ng text
            // FAIL.
            Assert.Equal(new object[] { false, "FAIL", "条码:True,前缀:True,后缀:False", 3 }, EvaJobs.Verdict(eva));
        }
    }
}
