/*
 * Tests the text analysis tool, which takes a line of text from a communication tool or from
 * another tool's string result. It splits the line at a delimiter and converts each piece to its
 * block's type, giving the result 数据块N. ReadJobs builds the XML for the communication tool, which
 * receives its lines one at a time, and for tools with typed blocks. The tests cover parsing, bad
 * or missing pieces, keeping versus clearing received data, the dialog, copying and removal of the
 * device.
 */
using System.Linq;
using System.Security;
using System.Windows.Forms;
using BelnoTor.DvTxtAnalysis;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    /// <summary>Job elements of the tools that read and split data.</summary>
    static class ReadJobs
    {
        /// <summary>The host's communication tool, receiving the lines one at a time.</summary>
        public static string Com(string name, params string[] lines)
        {
            // Each line becomes a Line element with XML-escaped text; CR and LF are written as
            // character references because an XML parser normalises raw line breaks in element
            // text and would lose the CR.
            return "<Tool Name=\"" + name + "\" Class=\"BelnoTor.Host.DvCom\"><Params>" +
                string.Concat(lines.Select(l => "<Line>" + SecurityElement.Escape(l).Replace("\r", "&#13;").Replace("\n", "&#10;") + "</Line>")) +
                "</Params></Tool>";
        }

        /// <summary>A tool whose settings are the attributes and whose blocks are "A0".. with the given types.</summary>
        public static string Blocks(string name, string className, string attributes, params QuoteType[] types)
        {
            // Block i gets the type's int value and the description D followed by i.
            return "<Tool Name=\"" + name + "\" Class=\"" + className + "\"><Params " + attributes + ">" +
                string.Concat(types.Select((t, i) => "<A" + i + " QType=\"" + (int)t + "\" Descr=\"D" + i + "\"/>")) +
                "</Params></Tool>";
        }
    }

    public class DvTxtAnalysisTests
    {
        /// <summary>
        /// Block 0 parses to a float, block 1 to an int and block 2 stays text, as the assertions
        /// show.
        /// </summary>
        static readonly QuoteType[] Typed = { QuoteType.字符数字混合, QuoteType.数字, QuoteType.字符串 };

        static string Txt(string name, string attributes)
        {
            return ReadJobs.Blocks(name, "BelnoTor.DvTxtAnalysis.dvTxtAnalysis", attributes, Typed);
        }

        static object[] Blocks(DvTsBase tool, int n = 3)
        {
            return Enumerable.Range(0, n).Select(i => tool.ResultDataDict["数据块" + i]).ToArray();
        }

        [Fact]
        public void Run_splits_a_received_line_into_typed_blocks()
        {
            var job = Jobs.Load(ReadJobs.Com("Com1", "12.5,7,OK,\r\n", "5") + Jobs.Measure("Gen1", "生成文本", "1.5,2,AB") +
                Txt("Txt1", "TlName=\"Com1\" Context=\"Com1\" IsByCom=\"True\" IsClearData=\"True\"") +
                Txt("Txt2", "TlNameStr=\"Gen1\" RstName=\"生成文本\""));
            var txt = job["Txt1"];
            job.Run(1);
            // The trailing comma and the CRLF are stripped from 接收数据, so the line splits into
            // exactly three blocks.
            Assert.Equal(new object[] { 12.5f, 7, "OK" }, Blocks(txt));
            Assert.Equal("12.5,7,OK", txt.ResultDataDict["接收数据"]);
            Assert.Equal(true, txt.ResultDataDict["数据状态"]);
            Assert.Equal(3, txt.ResultDataDict["数据块个数"]);
            Assert.Equal(true, txt.ResultDataDict["判定值"]);
            Assert.Equal("接收字串：12.5,7,OK", txt.ShowText);
            // Txt2 has no Delimiter attribute, and it still splits Gen1's 生成文本 result at the
            // commas.
            Assert.Equal(new object[] { 1.5f, 2, "AB" }, Blocks(job["Txt2"]));

            job.Run(1);
            // Run 2 receives "5": block 0 becomes 5 and the missing blocks fall back to 0 and an
            // empty string.
            Assert.Equal(new object[] { 5f, 0, "" }, Blocks(txt));
        }

        [Fact]
        public void Bad_numbers_give_zero_and_extra_or_missing_text_is_handled()
        {
            var job = Jobs.Load(ReadJobs.Com("Com1", "abc,x,OK,more", "", "1,2,3") +
                Txt("Txt1", "TlName=\"Com1\" IsByCom=\"True\" IsClearData=\"True\""));
            var txt = job["Txt1"];
            job.Run(1);
            // Text that does not parse as a number gives 0, and the extra piece "more" adds no
            // 数据块3.
            Assert.Equal(new object[] { 0f, 0, "OK" }, Blocks(txt));
            Assert.False(txt.ResultDataDict.ContainsKey("数据块3"));

            job.Run(1);
            // An empty line sets 数据状态 false while 判定值 stays true, and every block returns to its
            // default.
            Assert.Equal(false, txt.ResultDataDict["数据状态"]);
            Assert.Equal(true, txt.ResultDataDict["判定值"]);
            Assert.Equal(new object[] { 0f, 0, "" }, Blocks(txt));
        }

        [Fact]
        public void Without_clearing_the_same_line_is_read_again()
        {
            var job = Jobs.Load(ReadJobs.Com("Com1", "1,2,A", "3,4,B") + Txt("Txt1", "TlName=\"Com1\" IsByCom=\"True\" IsClearData=\"False\""));
            job.Run(2);
            // With clearing off, the second run sees the first line again instead of 3,4,B.
            Assert.Equal(new object[] { 1f, 2, "A" }, Blocks(job["Txt1"]));
        }

        [Fact]
        public void Dialog_sets_source_delimiter_and_blocks()
        {
            var job = Jobs.Load(ReadJobs.Com("Com1", "12.5;7;OK", "8;9;X") +
                Jobs.Tool("Txt1", "BelnoTor.DvTxtAnalysis.dvTxtAnalysis", "IsClearData=\"False\""));
            var txt = (dvTxtAnalysis)job["Txt1"];
            string received = null;
            Dialogs.Expect<FrmTxtAnalysis>(f =>
            {
                Assert.NotNull(f.Icon);
                f.Find<ComboBox>("uCbxCameraSelection").SelectedItem = "Com1";
                f.Find<RadioButton>("rdoByCom").Checked = true;
                f.Find<CheckBox>("chkClearData").Checked = true;
                for (int i = 0; i < 4; i++)
                {
                    f.Find<Button>("btnAdd").PerformClick();
                    // btnAdd creates the 数据块 result at once, before btnSet is clicked.
                    Assert.True(txt.ResultDataDict.ContainsKey("数据块" + i));
                    // Combo indexes 2, 1 and 0 give the types of Typed in order, and the fourth
                    // block repeats index 2.
                    f.Find<ComboBox>("cbxType").SelectedIndex = 2 - i % 3;
                    f.Find<TextBox>("tbxDesp").Text = "D" + i;
                    f.Find<TextBox>("tbxDelimiter").Text = ";";
                    f.Find<Button>("btnSet").PerformClick();
                }
                // btnTest receives the first line, which clearing then consumes, so the later run
                // gets 8;9;X; btnRemove drops the fourth block, the last one added.
                f.Find<Button>("btnTest").PerformClick();
                received = f.Find<TextBox>("tbxRecevice").Text;
                f.Find<Button>("btnRemove").PerformClick();
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Txt1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal("12.5;7;OK", received);
            job.Run(1);
            Assert.Equal(new object[] { 8f, 9, "X" }, Blocks(txt));
            // The removed block's 数据块3 result is gone as well.
            Assert.False(txt.ResultDataDict.ContainsKey("数据块3"));

            var loaded = (dvTxtAnalysis)Host.Job.Load(job.FilePath)["Txt1"];
            Assert.Equal(Typed, loaded.TxtDict.Select(b => b.QType).ToArray());
            Assert.Equal(new[] { "D0", "D1", "D2" }, loaded.TxtDict.Select(b => b.Descr));
            Assert.Equal(';', loaded.Delimiter);
            Assert.True(loaded.IsByCom);
            Assert.Equal("Com1", loaded.InQuote.ToolName);
        }

        [Fact]
        public void Copy_keeps_settings_and_removing_the_device_fails_the_run()
        {
            var job = Jobs.Load(ReadJobs.Com("Com1", "1;2;A") + Txt("Txt1", "TlName=\"Com1\" Context=\"Com1\" IsByCom=\"True\" IsClearData=\"False\" Delimiter=\";\""));
            var copy = (dvTxtAnalysis)job.Copy("Txt1", "Txt2");
            job.Run(1);
            Assert.Equal(new object[] { 1f, 2, "A" }, Blocks(copy));

            job.Remove("Com1");
            job = Host.Job.Load(job.FilePath);
            job.Run(1);
            // Once the device is removed and the job reloaded, the run fails and the blocks hold
            // their defaults.
            Assert.Equal(false, job["Txt2"].ResultDataDict["判定值"]);
            Assert.Equal(new object[] { 0f, 0, "" }, Blocks(job["Txt2"]));
        }
    }
}
