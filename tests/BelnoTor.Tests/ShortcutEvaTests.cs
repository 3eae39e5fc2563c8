/*
 * Checks the FrmShortEva dialog of a dvShortEva tool, which lists the job's evaluation tools in a
 * combo box and edits the limit rows of the selected tool. The limits set there must change both
 * tools' judgements on the next run and must survive reloading the job file.
 */
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvEvaluate;
using BelnoTor.ShortcutEva;
using Xunit;

namespace BelnoTor.Tests
{
    public class ShortcutEvaTests
    {
        static string Tools()
        {
            // Builds a job of measurements, Eva1, an Eva2 with one area item limited to 100..120,
            // and the Short1 tool under test.
            return EvaJobs.Measures() + EvaJobs.Eva1() + EvaJobs.Tool("Eva2", "BelnoTor.DvEvaluate.dvEvaluate", "Ok=\"OK\" Ng=\"NG\"",
                EvaJobs.Item(0, "Tool3", "面积", EvaOpt.属于含边界, 100, 120, "面积")) +
                Jobs.Tool("Short1", "BelnoTor.ShortcutEva.dvShortEva", "");
        }

        [Fact]
        public void Dialog_sets_limits_of_several_evaluation_tools()
        {
            var job = Jobs.Load(Tools());
            // Runs once before the dialog, so the tools have results when it opens.
            job.Run(1);
            string[] tools = null, rows = null;
            Dialogs.Expect<FrmShortEva>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Short1", f.Text);
                var combo = f.Find<ComboBox>("cbxEvaTool");
                tools = combo.Items.Cast<string>().ToArray();
                var list = f.Find<ListView>("lvwLimits");
                rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                // Edits row 1 of Eva1 to "大于等于" with a minimum of 25 before switching to the other
                // tool.
                list.Select("1");
                f.Find<ComboBox>("cbxOpt").SelectedIndex = (int)EvaOpt.大于等于;
                f.Find<TextBox>("tbxMin").Text = "25";
                f.Find<Button>("btnSet").PerformClick();
                // Switching the combo to Eva2 reloads the list; its row 0 shows the maximum 120,
                // which is raised to 200.
                combo.SelectedIndex = 1;
                list.Select("0");
                Assert.Equal("120", f.Find<TextBox>("tbxMax").Text);
                f.Find<TextBox>("tbxMax").Text = "200";
                f.Find<Button>("btnSet").PerformClick();
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Short1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal(new[] { "0. Eva1", "1. Eva2" }, tools);
            Assert.Equal(new[] { "长度", "角度", "面积" }, rows);

            // Rerun with the edited limits; both tools now judge true.
            job.Run(1);
            Assert.Equal(true, job["Eva1"].ResultDataDict["判定值"]);
            Assert.Equal(true, job["Eva2"].ResultDataDict["判定值"]);
            var reloaded = Host.Job.Load(job.FilePath);
            var eva1 = ((dvEvaluate)reloaded["Eva1"]).TxtList[1];
            Assert.Equal(new object[] { EvaOpt.大于等于, 25f }, new object[] { eva1.eOpt, eva1.MinLimit });
            Assert.Equal(200f, ((dvEvaluate)reloaded["Eva2"]).TxtList[0].MaxLimit);
        }
    }
}
