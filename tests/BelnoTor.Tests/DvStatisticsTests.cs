/*
 * Tests the statistics tool, which adds each run's check results to per-row OK, NG and total
 * counts with a yield rate. It clears the counts first when a linked reset result equals its
 * IsEqTrue setting. The counts are read from dictionary results keyed "[row]". Further tests cover
 * keeping the counts in a Stat1Statistics.jsn file in the job's folder, the settings dialog,
 * copies and the removal of linked tools.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvSaveTxt;
using BelnoTor.DvStatistics;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvStatisticsTests
    {
        /// <summary>Stat1 counting Eva1.判定值 from 3 OK / 1 NG, reset by Reset.判定值.</summary>
        static string Stat1(string attributes)
        {
            // The single row starts at 3 OK, 1 NG, 4 total and 75 percent, so one more OK run
            // gives 4, 1, 5 and 80.
            return EvaJobs.Tool("Stat1", "BelnoTor.DvStatistics.dvStatistics", "TlNameQt=\"Reset\" RstNameQt=\"判定值\" " + attributes,
                "<A0 TlName=\"Eva1\" RstName=\"判定值\" Description=\"尺寸\" Ok=\"3\" Ng=\"1\" All=\"4\" OkPercent=\"75\"/>");
        }

        static string Inputs(string reset, string eva)
        {
            return Jobs.Measure("Reset", "判定值", reset) + Jobs.Measure("Eva1", "判定值", eva);
        }

        /// <summary>
        /// Each of OK, NG, All and 良率 is a dictionary covering all rows; this picks row i from each
        /// one.
        /// </summary>
        static object[] Counts(DvTsBase stat, int i = 0)
        {
            return new[] { "OK", "NG", "All", "良率" }.Select(n => ((System.Collections.Generic.Dictionary<string, object>)stat.ResultDataDict[n])["[" + i + "]"]).ToArray();
        }

        [Fact]
        public void Run_counts_the_check_and_the_reset_source_clears_the_counts()
        {
            var job = Jobs.Load(Inputs("False;True", "True;False") + Stat1(""));
            var stat = job["Stat1"];
            // Before any run, ShowText shows the row count and the loaded 75% rate with three
            // decimals.
            Assert.Equal("统计个数：1;良率：75.000%", stat.ShowText);
            job.Run(1);
            // Run 1: the reset value False does not clear, and Eva1 True adds an OK, giving
            // 4/(4+1) = 80%.
            Assert.Equal(new object[] { 4, 1, 5, 80f }, Counts(stat));
            Assert.Equal(new object[] { true, 1 }, new[] { stat.ResultDataDict["判定值"], stat.ResultDataDict["统计个数"] });
            Assert.Equal("统计个数：1;良率：80.000%", stat.ShowText);
            job.Run(1);
            // Run 2: the reset value True clears the counts first and Eva1 False then adds an NG,
            // leaving 0, 1, 1 and 0%; this shows that IsEqTrue defaults to true.
            Assert.Equal(new object[] { 0, 1, 1, 0f }, Counts(stat));
            Assert.Equal("统计个数：1;良率：0.000%", stat.ShowText);
        }

        // The counts are cleared when the reset source equals IsEqTrue, before the run is counted.
        [Theory]
        [InlineData("False", true, 5)]
        [InlineData("True", true, 1)]
        [InlineData("False", false, 1)]
        [InlineData("True", false, 5)]
        public void Reset_happens_when_the_source_equals_the_chosen_value(string reset, bool isEqTrue, int all)
        {
            // all is 5 when the counts are kept (4 + 1) and 1 when they are cleared before this
            // run.
            var job = Jobs.Load(Inputs(reset, "True") + Stat1("IsEqTrue=\"" + isEqTrue + "\""));
            job.Run(1);
            Assert.Equal(all, Counts(job["Stat1"])[2]);
        }

        [Theory]
        [InlineData(true, 8)]
        [InlineData(false, 4)]
        public void Kept_counts_are_written_to_and_read_back_from_the_file(bool save, int ok)
        {
            string dir = Jobs.NewFolder(), file = Path.Combine(dir, "Stat1Statistics.jsn");
            // The file holds row 0 under the key Stat1.0 with 7 OK and 2 NG, which differ from the
            // job's 3 and 1.
            File.WriteAllText(file, "{\"Stat1.0\":{\"UsName\":\"尺寸\",\"ProductOK\":7,\"ProductNG\":2,\"ProductTotal\":9,\"OKRate\":77.7}}");
            var job = Jobs.Load(Inputs("False", "True") + Stat1("IsRealSaveData=\"" + save + "\""), dir);
            job.Run(1);
            // With saving on, the file's 7 replaces the job's 3 before the OK is added, giving 8;
            // with saving off, the job's own counts give 4.
            Assert.Equal(ok, Counts(job["Stat1"])[0]);
            var again = (dvStatistics)Host.Job.Load(job.FilePath)["Stat1"];
            // A reload shows 8 only when saving is on; otherwise the job still holds the original
            // 3 and the file keeps its written text.
            Assert.Equal(save ? 8 : 3, again.TxtDict[0].Ok);
            Assert.Equal(save, File.ReadAllText(file).Contains("\"ProductOK\":8,\"ProductNG\":2,\"ProductTotal\":10"));
        }

        [Fact]
        public void An_empty_counts_file_keeps_the_counts_of_the_job()
        {
            string dir = Jobs.NewFolder();
            // An empty file does not zero the counts, so the run gives 4, 1, 5 and 80 just as with
            // no file at all.
            File.WriteAllText(Path.Combine(dir, "Stat1Statistics.jsn"), "");
            var job = Jobs.Load(Inputs("False", "True") + Stat1("IsRealSaveData=\"True\""), dir);
            job.Run(1);
            Assert.Equal(new object[] { 4, 1, 5, 80f }, Counts(job["Stat1"]));
        }

        [Fact]
        public void Dialog_edits_checks_and_reset_and_clears_the_counts_kept_after_reload()
        {
            var job = Jobs.Load(Inputs("False", "True") + Jobs.Measure("Eva2", "判定值", "False") +
                EvaJobs.Tool("Stat1", "BelnoTor.DvStatistics.dvStatistics", "",
                    "<A0 TlName=\"Eva1\" RstName=\"判定值\" Description=\"尺寸\" Ok=\"3\" Ng=\"1\" All=\"4\" OkPercent=\"75\"/>"));
            job.Run(1);
            string cleared = null;
            Dialogs.Expect<FrmStatistics>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Stat1", f.Text);
                var list = f.Find<ListView>("lvwContext");
                f.Find<Button>("btnClear").PerformClick();
                // Skipping the first four columns leaves the OK, NG, total and rate that are shown
                // after btnClear.
                cleared = string.Join(" ", list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(4).Select(s => s.Text));
                f.Find<Button>("btnAdd").PerformClick();
                EvaJobs.Pick(f.Find<uQuoteOne>("uQuoteCheck").Find<Button>("btnQuote"), "Eva2", "判定值");
                f.Find<TextBox>("tbxDesc").Text = "外观";
                f.Find<Button>("btnSet").PerformClick();
                EvaJobs.Pick(f.Find<uQuoteOne>("uQuoteState").Find<Button>("btnQuote"), "Reset", "判定值");
                // Each checkbox is focused and then flipped: IsEqTrue goes from true to false and
                // IsRealSaveData from false to true.
                foreach (var name in new[] { "chkEqTrue", "chkRealSave" })
                {
                    var chk = f.Find<CheckBox>(name);
                    chk.Focus();
                    chk.Checked = !chk.Checked;
                }
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Stat1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal("0 0 0 0.0%", cleared);
            // 统计个数 counts rows, which is now 2 with the added 外观 row.
            Assert.Equal(2, job["Stat1"].ResultDataDict["统计个数"]);

            var reloaded = Host.Job.Load(job.FilePath);
            var stat = (dvStatistics)reloaded["Stat1"];
            Assert.Equal(new[] { "尺寸", "外观" }, stat.TxtDict.Select(t => t.Description));
            Assert.Equal(new object[] { "Reset.判定值", false, true }, new object[] { stat.QtState.ToString(), stat.IsEqTrue, stat.IsRealSaveData });
            // With IsEqTrue false, the reset value False clears the counts before the run; Eva1
            // True and Eva2 False then each add one to their fresh row.
            reloaded.Run(1);
            Assert.Equal(new object[] { 1, 0, 1, 100f }, Counts(stat, 0));
            Assert.Equal(new object[] { 0, 1, 1, 0f }, Counts(stat, 1));
            // The rate in ShowText is row 0's 100%, not the 50% of both rows together.
            Assert.Equal("统计个数：2;良率：100.000%", stat.ShowText);
        }

        [Fact]
        public void Copies_keep_settings_and_remove_clears_links()
        {
            var job = Jobs.Load(Inputs("True", "True") + DvSaveTxtTests.Calc1() + Stat1("IsEqTrue=\"False\"") +
                DvSaveTxtTests.Save1("", "<Path TlName=\"Calc1\" RstName=\"W\"/>"));
            job.Copy("Stat1", "Stat2");
            var save2 = (dvSaveTxt)job.Copy("Save1", "Save2");
            // Only the entries are copied: the copy keeps its own file options (three decimals).
            save2.IsSaveDebugData = false;
            job.Run(1);
            Assert.Equal("1.234,3.400", save2.ShowText);
            Assert.Empty(save2.PathLst);
            // IsEqTrue False stops Reset's True from clearing, so the original and the copy both
            // count from 3 and 1 up to 4 and 1.
            Assert.Equal(new object[] { 4, 1, 5, 80f }, Counts(job["Stat2"]));
            Assert.Equal(new object[] { 4, 1, 5, 80f }, Counts(job["Stat1"]));

            job.Remove("Reset");
            job.Remove("Eva1");
            job.Remove("Calc1");
            var reloaded = Host.Job.Load(job.FilePath);
            foreach (var name in new[] { "Stat1", "Stat2" })
            {
                var stat = (dvStatistics)reloaded[name];
                // Removing Reset and Eva1 empties both the reset link and the row's check link in
                // the original and in the copy, while IsEqTrue stays false.
                Assert.Equal(new object[] { "", "", false }, new object[] { stat.QtState.ToString(), stat.TxtDict[0].QtData.ToString(), stat.IsEqTrue });
            }
            foreach (var name in new[] { "Save1", "Save2" })
                Assert.Equal(new[] { "", "" }, ((dvSaveTxt)reloaded[name]).TxtDict.Select(t => t.QtData.ToString()));
            // Save1's path entry, which was linked to the removed Calc1, is cleared as well.
            Assert.Equal("", ((PathBase)((dvSaveTxt)reloaded["Save1"]).PathLst[0]).QtData.ToString());
        }
    }
}
