/*
 * Checks dvReadText, which reads numbered points from a separated text file in its dialog and
 * keeps them in the job. Each point has a number, X, Y and an optional State. On a run the tool
 * gives results for the count, X, Y and XY by index, one string per point, and the whole list. The
 * tests import a file through FrmSendText, reload the job and run it, import again to replace the
 * points, and copy the tool.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvReadText;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvReadTextTests
    {
        /// <summary>
        /// Results that are given per point are dictionaries keyed "[i]", so X of point 1 is read
        /// at key "[1]".
        /// </summary>
        static object Entry(DvTsBase tool, string name, int i)
        {
            return ((Dictionary<string, object>)tool.ResultDataDict[name])["[" + i + "]"];
        }

        [Fact]
        public void Dialog_imports_a_point_file_kept_in_the_job()
        {
            string dir = Jobs.NewFolder();
            string file = Path.Combine(dir, "pts.txt");
            // The second point lacks its State, the third has a bad X; blank lines are skipped.
            File.WriteAllText(file, "0; 1.5; 2.5; OK\r\n1;3;4\r\n\r\n2;x;6;NG\r\n");
            // The job is created in the folder that holds pts.txt.
            var job = Jobs.Load(Jobs.Tool("RT1", "BelnoTor.DvReadText.dvReadText", ""), dir);
            string[] rows = null;
            Dialogs.Expect<FrmSendText>(f =>
            {
                Assert.NotNull(f.Icon);
                f.Find<TextBox>("tbxReadPath").Text = file;
                f.Find<TextBox>("tbxSeparator").Text = ";";
                f.Find<Button>("btnRead").PerformClick();
                // The first subitem, the item's own text, is skipped, and the remaining columns
                // are joined with '|'.
                rows = f.Find<ListView>("lvwContext").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))).ToArray();
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("RT1");
            Dialogs.Done();
            Assert.True(ok);
            // Spaces around fields are ignored. A missing State becomes "默认", a bad X is read as
            // 0, and numbers are shown with three decimals. The blank line adds no point.
            Assert.Equal(new[] { "0|1.500|2.500|OK", "1|3.000|4.000|默认", "2|0.000|6.000|NG" }, rows);

            // The imported points are saved in the job file, so a reloaded tool gives them back
            // when it runs.
            var rt = Host.Job.Load(job.FilePath)["RT1"];
            rt.Execute();
            Assert.Equal(true, rt.ResultDataDict["判定值"]);
            Assert.Equal(3, rt.ResultDataDict["数据个数"]);
            Assert.Equal(3f, Entry(rt, "X", 1));
            Assert.Equal(6f, Entry(rt, "Y", 2));
            Assert.Equal(new PointF2(1.5f, 2.5f), Entry(rt, "XY", 0));
            // Each point's string is number, X, Y and a fourth field that is 0.000 here.
            Assert.Equal("0,1.500,2.500,0.000", rt.ResultDataDict["单项数据0"]);
            Assert.Equal("1,3.000,4.000,0.000", rt.ResultDataDict["单项数据1"]);
            Assert.Equal("2,0.000,6.000,0.000", rt.ResultDataDict["单项数据2"]);
            Assert.Equal(new[] { "OK", "默认", "NG" }, ((List<RdBase>)rt.ResultDataDict["数据集"]).Select(p => p.State));
            Assert.Equal(";", ((dvReadText)rt).Separator);

            // A file of one point replaces the three.
            File.WriteAllText(file, "5;7;8\r\n");
            Dialogs.Expect<FrmSendText>(f =>
            {
                // The path and separator from the first import are still set, so only Read is
                // clicked.
                f.Find<Button>("btnRead").PerformClick();
                f.Find<Button>("btnCancel").PerformClick();
            });
            job.ShowDialog("RT1");
            Dialogs.Done();
            // The tool in the open job already holds the new single point, without a reload.
            rt = job["RT1"];
            Assert.Equal(1, rt.ResultDataDict["数据个数"]);
            Assert.Equal(new PointF2(7, 8), Entry(rt, "XY", 0));
            Assert.Equal("5,7.000,8.000,0.000", rt.ResultDataDict["单项数据0"]);
        }

        [Fact]
        public void Copy_keeps_the_points_and_the_import_settings()
        {
            // Stored points are A0, A1 child elements of Params, each with No, X, Y and State.
            var job = Jobs.Load("<Tool Name=\"RT1\" Class=\"BelnoTor.DvReadText.dvReadText\"><Params Separator=\";\" ReadPath=\"pts.txt\">" +
                "<A0 No=\"0\" X=\"1.5\" Y=\"2.5\" State=\"OK\"/><A1 No=\"1\" X=\"3\" Y=\"4\" State=\"NG\"/></Params></Tool>");
            var copy = (dvReadText)job.Copy("RT1", "RT2");
            Assert.Equal(";", copy.Separator);
            Assert.Equal("pts.txt", copy.ReadPath);
            // The copy has both stored points and their results before any run.
            Assert.Equal(2, copy.ResultDataDict["数据个数"]);
            Assert.Equal(new PointF2(3, 4), Entry(copy, "XY", 1));
        }
    }
}
