/*
 * Tests a tool that splits a received frame of space-separated hex bytes into data blocks and
 * reads each block as a float or an int, depending on eQType. Data builds the tool's XML linked to
 * a measured source, and Run loads a job with one such tool per requested type over the same
 * frames and runs it once. The tests cover decoded blocks, empty, short and malformed frames,
 * dialog settings kept after reload, and copies that keep the type while removing the source
 * clears the link.
 */
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvDataAnalysis;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvDataAnalysisTests
    {
        /// <summary>
        /// In the expected results the first three bytes belong to no block, and the two blocks
        /// read as 1 and 10 as floats.
        /// </summary>
        const string Frame = "01 03 08 00 00 80 3F 00 00 20 41";

        static string Data(string name, QuoteType type, string source = "Com1Rx")
        {
            // The source defaults to Com1Rx's 接收数据, and an empty source leaves the tool unlinked,
            // so the dialog test has to pick one.
            return Jobs.Tool(name, "BelnoTor.DvDataAnalysis.dvDataAnalysis", "TlNameStr=\"" + source + "\" RstName=\"接收数据\" eQType=\"" + (int)type + "\"");
        }

        static Host.Job Run(string frames, params QuoteType[] types)
        {
            // Tools are named DA0, DA1, … by their position in types, and all of them read the
            // same Com1Rx frames.
            var job = Jobs.Load(Jobs.Measure("Com1Rx", "接收数据", frames) + string.Concat(types.Select((t, i) => Data("DA" + i, t))));
            job.Run(1);
            return job;
        }

        [Fact]
        public void Run_decodes_the_blocks_as_float_or_int()
        {
            // The frame ends with a carriage return and line feed written as XML character
            // references, and 接收数据 is expected to hold the frame without them.
            var job = Run(Frame + "&#13;&#10;", QuoteType.浮点型, QuoteType.整型);
            var da = job["DA0"];
            Assert.Equal(1f, da.ResultDataDict["数据块0"]);
            Assert.Equal(10f, da.ResultDataDict["数据块1"]);
            Assert.Equal(2, da.ResultDataDict["数据块个数"]);
            Assert.Equal(true, da.ResultDataDict["判定值"]);
            Assert.Equal(Frame, da.ResultDataDict["接收数据"]);
            Assert.Equal(new[] { "1", "10" }, ((dvDataAnalysis)da).TxtList);
            // As ints the same blocks give the IEEE 754 bit patterns of 1 and 10: 1065353216 and
            // 1092616192.
            Assert.Equal(1065353216, job["DA1"].ResultDataDict["数据块0"]);
            Assert.Equal(1092616192, job["DA1"].ResultDataDict["数据块1"]);
        }

        [Fact]
        public void Empty_short_and_bad_frames()
        {
            // An empty frame fails and reports zero blocks.
            var da = Run("", QuoteType.浮点型)["DA0"];
            Assert.Equal(false, da.ResultDataDict["判定值"]);
            Assert.Equal(0, da.ResultDataDict["数据块个数"]);

            da = Run("01 03 08 00 00 80 3F", QuoteType.浮点型)["DA0"];
            Assert.Equal(true, da.ResultDataDict["判定值"]);
            // The short frame still reports 2 blocks, but only 数据块0 gets a value.
            Assert.Equal(2, da.ResultDataDict["数据块个数"]);
            Assert.Equal(1f, da.ResultDataDict["数据块0"]);
            Assert.False(da.ResultDataDict.ContainsKey("数据块1"));

            // Doubled spaces separate bytes as one does; a byte that is no hex fails the frame.
            da = Run("01 03 04 00 00  80 3F", QuoteType.浮点型)["DA0"];
            Assert.Equal(1f, da.ResultDataDict["数据块0"]);
            da = Run("01 03 04 00 00 ZZ 3F", QuoteType.整型)["DA0"];
            Assert.Equal(false, da.ResultDataDict["判定值"]);
            Assert.Equal(0, da.ResultDataDict["数据块个数"]);
        }

        [Fact]
        public void Dialog_sets_source_and_type()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "帧", Frame) + Data("DA1", QuoteType.浮点型, ""));
            job.Run(1);
            string[] rows = null;
            Dialogs.Expect<FrmDataAnalysis>(f =>
            {
                Assert.NotNull(f.Icon);
                Dialogs.Expect<FrmQuoteValue>(q =>
                {
                    // The picker handler is queued before the btnQuote click, because the picker
                    // form is expected to show during that click.
                    q.Find<ListView>("lvwResults").Select("Meas1", "帧");
                    q.Find<Button>("btnOk").PerformClick();
                });
                f.Find<Control>("uQuoteData").Find<Button>("btnQuote").PerformClick();
                var type = f.Find<ComboBox>("cbxType");
                type.Focus();
                // Index 1 of cbxType is 整型, as the type after reload confirms.
                type.SelectedIndex = 1;
                f.Find<Button>("btnTest").PerformClick();
                rows = f.Find<ListBox>("lbxData").Items.Cast<string>().ToArray();
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("DA1");
            Dialogs.Done();
            Assert.True(ok);
            // Each row is written as the block name, a full-width colon and its int value.
            Assert.Equal(new[] { "数据块0：1065353216", "数据块1：1092616192" }, rows);

            var da = (dvDataAnalysis)Host.Job.Load(job.FilePath)["DA1"];
            Assert.Equal(QuoteType.整型, da.eQType);
            Assert.Equal("Meas1.帧", da.InStr.ToString());
            // The reloaded tool has not run, and 数据块1 is expected to be the int 0.
            Assert.Equal(0, da.ResultDataDict["数据块1"]);
        }

        [Fact]
        public void Copy_keeps_the_type_and_remove_clears_the_source()
        {
            var job = Jobs.Load(Jobs.Measure("Com1Rx", "接收数据", Frame) + Data("DA1", QuoteType.整型));
            // The copy DA2 keeps a link to the same source as DA1.
            var copy = (dvDataAnalysis)job.Copy("DA1", "DA2");
            Assert.Equal(QuoteType.整型, copy.eQType);
            Assert.Equal("Com1Rx.接收数据", copy.InStr.ToString());

            job.Remove("Com1Rx");
            var da = (dvDataAnalysis)Host.Job.Load(job.FilePath)["DA2"];
            // Removing Com1Rx is expected to empty the copy's link in the saved file.
            Assert.True(da.InStr.IsEmpty);
        }
    }
}
