/*
 * Checks dvReadTxtII, which reads one line of delimited values from a text file into typed data
 * blocks. A "Value=" line is split by the delimiter, and each field up to the number of blocks is
 * converted to its block's type. A "Flag=" line sets 数据状态. When IsClearData is set, the file is
 * deleted after it is read. The tests write the file themselves and then run the tool. They cover
 * the accepted file shapes, the dialog that adds and types blocks, and copy with reload.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvReadTxtII;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvReadTxtIITests
    {
        /// <summary>
        /// Three blocks, giving results 数据块0 to 数据块2 as an int, a float and a string.
        /// </summary>
        static readonly QuoteType[] Typed = { QuoteType.Integer, QuoteType.Single, QuoteType.String };

        static object[] Blocks(DvTsBase tool)
        {
            return Enumerable.Range(0, 3).Select(i => tool.ResultDataDict["数据块" + i]).ToArray();
        }

        /// <summary>A job reading file data.txt of its folder; the returned tool runs after each Write.</summary>
        static DvTsBase Reader(bool clear, out string file)
        {
            // Every reader gets a fresh folder, so data.txt never carries over between tests.
            string dir = Jobs.NewFolder();
            file = Path.Combine(dir, "data.txt");
            return Jobs.Load(ReadJobs.Blocks("RT1", "BelnoTor.DvReadTxtII.dvReadTxtII",
                "IsClearData=\"" + clear + "\" Delimiter=\",\" sFilePath=\"" + file + "\"", Typed), dir)["RT1"];
        }

        [Fact]
        public void Run_reads_value_and_flag_lines_and_deletes_the_file()
        {
            string file;
            var rt = Reader(true, out file);
            // The header line is followed by Value= and Flag=. The trailing comma after "abc" does
            // not add a block, and Flag=1 makes 数据状态 true.
            File.WriteAllText(file, "[Result]\r\nValue=1,2.5,abc,\r\nFlag=1\r\n");
            rt.Execute();
            Assert.Equal(new object[] { 1, 2.5f, "abc" }, Blocks(rt));
            Assert.Equal(true, rt.ResultDataDict["数据状态"]);
            Assert.Equal(true, rt.ResultDataDict["判定值"]);
            Assert.Equal(3, rt.ResultDataDict["数据块个数"]);
            Assert.Equal("接收字串：1,2.5,abc,", rt.ShowText);
            // IsClearData is true, so the file is gone after the run.
            Assert.False(File.Exists(file));

            // With the file gone, 判定值 and 数据状态 are false, and the blocks go back to 0, 0f and "".
            rt.Execute();
            Assert.Equal(false, rt.ResultDataDict["判定值"]);
            Assert.Equal(false, rt.ResultDataDict["数据状态"]);
            Assert.Equal(new object[] { 0, 0f, "" }, Blocks(rt));
        }

        [Fact]
        public void The_three_file_shapes()
        {
            string file;
            var rt = Reader(false, out file);
            // A plain line without "Value=" is split too. 4.5 is not an int, so block 0 stays 0;
            // block 1 gets 8, and block 2 gets "" because there is no third field. With no Flag
            // line, 数据状态 is false while 判定值 is true.
            File.WriteAllText(file, "4.5,8\n");
            rt.Execute();
            Assert.Equal(new object[] { 0, 8f, "" }, Blocks(rt));
            Assert.Equal(false, rt.ResultDataDict["数据状态"]);
            Assert.Equal(true, rt.ResultDataDict["判定值"]);
            Assert.True(File.Exists(file));

            // Two fields for three blocks fill none of them: all blocks keep their defaults.
            File.WriteAllText(file, "[Result]\nValue=7,x\n");
            rt.Execute();
            Assert.Equal(new object[] { 0, 0f, "" }, Blocks(rt));

            // Extra fields are fine. 7 is read as the int, "x" is not a float and gives 0, "y" is
            // the string, and "z" is ignored. Flag=0 makes 数据状态 false.
            File.WriteAllText(file, "[Result]\nValue=7,x,y,z\nFlag=0\n");
            rt.Execute();
            Assert.Equal(new object[] { 7, 0f, "y" }, Blocks(rt));
            Assert.Equal(false, rt.ResultDataDict["数据状态"]);
        }

        [Fact]
        public void Dialog_sets_file_delimiter_clearing_and_blocks()
        {
            var job = Jobs.Load(Jobs.Tool("RT1", "BelnoTor.DvReadTxtII.dvReadTxtII", ""));
            string file = Path.Combine(Path.GetDirectoryName(job.FilePath), "in.txt");
            // The first line is not "[Result]" and the fields are split by ';', the delimiter the
            // dialog sets.
            File.WriteAllText(file, "H\nValue=3;1.25;ok;9\nFlag=1\n");
            var rt = (dvReadTxtII)job["RT1"];
            string state = null, received = null;
            Dialogs.Expect<FrmReadTxtII>(f =>
            {
                Assert.NotNull(f.Icon);
                f.Find<TextBox>("tbxFilePath").Text = file;
                f.Find<TextBox>("tbxDelimiter").Text = ";";
                f.Find<CheckBox>("chkClearData").Checked = false;
                // Each Add creates the result of the new block at once. The type indices chosen
                // make the first three blocks an int, a float and a string, as the run after
                // reload shows.
                for (int i = 0; i < 4; i++)
                {
                    f.Find<Button>("btnAdd").PerformClick();
                    Assert.True(rt.ResultDataDict.ContainsKey("数据块" + i));
                    f.Find<ComboBox>("cbxType").SelectedIndex = new[] { 1, 2, 0, 1 }[i];
                    f.Find<TextBox>("tbxDesp").Text = "D" + i;
                    f.Find<Button>("btnSet").PerformClick();
                }
                // Remove drops the fourth block, so only D0 to D2 are saved and 数据块3 no longer
                // exists.
                f.Find<Button>("btnRemove").PerformClick();
                // Test reads in.txt now. Flag=1 shows as OK, and the box shows the raw file text.
                f.Find<Button>("btnTest").PerformClick();
                state = f.Find<Label>("lblState").Text;
                received = f.Find<TextBox>("tbxRecevice").Text;
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("RT1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal("数据状态：OK", state);
            Assert.Contains("Value=3;1.25;ok;9", received);

            rt = (dvReadTxtII)Host.Job.Load(job.FilePath)["RT1"];
            Assert.Equal(file, rt.sFilePath);
            Assert.Equal(';', rt.Delimiter);
            Assert.False(rt.IsClearData);
            Assert.Equal(new[] { "D0", "D1", "D2" }, rt.TxtDict.Select(b => b.Descr));
            rt.Execute();
            Assert.Equal(new object[] { 3, 1.25f, "ok" }, Blocks(rt));
            Assert.False(rt.ResultDataDict.ContainsKey("数据块3"));
        }

        [Fact]
        public void Copy_keeps_the_blocks_and_reading_settings()
        {
            string dir = Jobs.NewFolder(), file = Path.Combine(dir, "data.txt");
            File.WriteAllText(file, "[Result]\nValue=4;0.5;cp\nFlag=1\n");
            var job = Jobs.Load(ReadJobs.Blocks("RT1", "BelnoTor.DvReadTxtII.dvReadTxtII", "IsClearData=\"False\" Delimiter=\";\" sFilePath=\"" + file + "\"", Typed), dir);
            var copy = (dvReadTxtII)job.Copy("RT1", "RT2");
            Assert.Equal(Typed, copy.TxtDict.Select(b => b.QType).ToArray());
            Assert.Equal(';', copy.Delimiter);
            Assert.False(copy.IsClearData);
            // Before any run, the copy's first block holds the int default 0.
            Assert.Equal(0, copy.ResultDataDict["数据块0"]);
            // After the reload, the run reads data.txt for RT2 as well; IsClearData is false, so
            // the file is still there for it.
            copy = (dvReadTxtII)Jobs.Reload(job).Run(1)["RT2"];
            Assert.Equal(new object[] { 4, 0.5f, "cp" }, Blocks(copy));
        }
    }
}
