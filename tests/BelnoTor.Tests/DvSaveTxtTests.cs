/*
 * Checks dvSaveTxt, which builds one record from its entries and appends it to a text file. Each
 * entry quotes a tool result and has a kind, a description for the title, and options for the
 * separator and line end. The file is either a dated file under SaveDataPath or a name built from
 * path pieces. Records reach the data file only in automatic run mode; otherwise they may go to a
 * debug file. The tests cover record text per kind, file layout options, many quick runs, debug
 * saving and the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelnoTor.DvSaveTxt;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvSaveTxtTests
    {
        const string Class = "BelnoTor.DvSaveTxt.dvSaveTxt";

        /// <summary>
        /// The entry element is A&lt;i&gt;. QType is the enum's integer. IsRemTail drops the
        /// separator after the entry, and IsUseEnter adds a line end.
        /// </summary>
        public static string Entry(int i, string tool, string result, string desc, QuoteType type, bool remTail = false, bool enter = false)
        {
            return "<A" + i + " TlNameX=\"" + tool + "\" RstNameX=\"" + result + "\" InstTxtX=\"\" ValueX=\"0\" IsForLoop=\"False\" Description=\"" +
                desc + "\" IsUseEnter=\"" + enter + "\" IsRemTail=\"" + remTail + "\" QType=\"" + (int)type + "\"/>";
        }

        /// <summary>Save1 recording Calc1's W and H (no separator after H) with two decimals.</summary>
        public static string Save1(string attributes, string paths = "")
        {
            // Two decimals are used and nothing goes to the debug file. H removes its tail, so the
            // record ends "…,3.40" with no ','. The path pieces go in PathData.
            return EvaJobs.Tool("Save1", Class, "IsSaveDebugData=\"False\" DecPlaces=\"2\" " + attributes,
                Entry(0, "Calc1", "W", "W", QuoteType.Single) + Entry(1, "Calc1", "H", "H", QuoteType.Single, true) + "<PathData>" + paths + "</PathData>");
        }

        /// <summary>
        /// Values separated by ';' are the results of successive runs.
        /// </summary>
        public static string Calc1(string w = "1.234", string h = "3.4")
        {
            return Jobs.Measure("Calc1", "W", w, "H", h);
        }

        static string Daily()
        {
            // The daily file is named from today's date, in the form Data-yyyy-MM-dd.CSV.
            return "Data-" + DateTime.Now.ToString("yyyy-MM-dd") + ".CSV";
        }

        /// <summary>The file's lines, each record's time column written as "T".</summary>
        static string[] Lines(string path)
        {
            // A time at the start of a line, written as hh:mm:ss:fff followed by ',', becomes
            // "T,", so lines can be compared whatever the time.
            return File.ReadAllLines(path).Select(l => Regex.Replace(l, @"^\d\d:\d\d:\d\d:\d{3},", "T,")).ToArray();
        }

        [Fact]
        public void Run_builds_the_record_from_the_entries()
        {
            var job = Jobs.Load(Calc1() + Save1(""));
            job.Run(1);
            var save = job["Save1"];
            // 1.234 is written as 1.23 and 3.4 as 3.40, and the last entry leaves no trailing
            // separator.
            Assert.Equal("1.23,3.40", save.ResultDataDict["保存数据"]);
            Assert.Equal("1.23,3.40", save.ShowText);
            // SaveDataPath is the root the fixed layout goes under.
            Assert.Equal("C:\\DvDatas\\Save1\\" + Daily(), save.ResultDataDict["路径字符"]);
        }

        [Fact]
        public void Automatic_run_appends_each_record_to_the_daily_file()
        {
            string folder = Jobs.NewFolder() + "/";
            var job = Jobs.Load(Calc1("1.234;2.5", "3.4;4.44") + Save1("SaveDataPath=\"" + folder + "\""));
            // Records are written to the data file only in automatic run mode.
            job.SetRunStatus(true);
            job.Run(2);
            // The path result mixes the '/' of the folder with the '\\' of the fixed layout; the
            // file is read back through '/'.
            Assert.Equal(folder + "DvDatas\\Save1\\" + Daily(), job["Save1"].ResultDataDict["路径字符"]);
            // The first line is the title, a time heading plus the descriptions. Each record line
            // starts with its time column and ends with a space.
            Assert.Equal(new[] { "时间 ,W,H, ", "T,1.23,3.40 ", "T,2.50,4.44 " }, Lines(folder + "DvDatas/Save1/" + Daily()));
        }

        [Theory]
        [InlineData("IsDisTitle=\"True\"", new[] { "T,1.23,3.40 ", "T,2.50,4.44 " })]
        [InlineData("IsDisTimer=\"True\"", new[] { "W,H,", "1.23,3.40", "2.50,4.44" })]
        [InlineData("IsUseCover=\"True\"", new[] { "时间 ,W,H, ", "T,2.50,4.44 " })]
        public void Title_time_and_cover_options_shape_the_file(string option, string[] expected)
        {
            string folder = Jobs.NewFolder() + "/";
            var job = Jobs.Load(Calc1("1.234;2.5", "3.4;4.44") + Save1("SaveDataPath=\"" + folder + "\" " + option));
            job.SetRunStatus(true);
            job.Run(2);
            Assert.Equal(expected, Lines(folder + "DvDatas/Save1/" + Daily()));
        }

        [Fact]
        public void Without_the_fixed_layout_the_path_pieces_name_the_file()
        {
            string folder = Jobs.NewFolder() + "/";
            // With IsFixPath False, the file name is the pieces joined: the folder + "rec-", then
            // Reader's 批号 B7, then ".txt".
            var job = Jobs.Load(Calc1() + Jobs.Measure("Reader", "批号", "B7") + Save1("IsFixPath=\"False\" IsDisTimer=\"True\"",
                "<Path Value=\"" + folder + "rec-\"/><Path TlName=\"Reader\" RstName=\"批号\"/><Path Value=\".txt\"/>"));
            job.SetRunStatus(true);
            job.Run(1);
            Assert.Equal(folder + "rec-B7.txt", job["Save1"].ResultDataDict["路径字符"]);
            Assert.Equal(new[] { "W,H,", "1.23,3.40" }, File.ReadAllLines(folder + "rec-B7.txt"));
        }

        [Fact]
        public void Back_to_back_runs_each_write_their_own_record()
        {
            string folder = Jobs.NewFolder() + "/";
            // 300 values from 1.5 to 300.5, one per run, each written with two decimals, such as
            // "1.50".
            var values = Enumerable.Range(1, 300).Select(i => i + ".5").ToArray();
            var job = Jobs.Load(Calc1(string.Join(";", values), "1") + Save1("SaveDataPath=\"" + folder + "\" IsDisTimer=\"True\" IsDisTitle=\"True\""));
            job.SetRunStatus(true);
            // The runs do not wait for the writes of the runs before them.
            int idle = Host.Job.AvailableThreads();
            foreach (var value in values)
            {
                job["Calc1"].Execute();
                job["Save1"].Execute();
            }
            Host.Job.WaitBackgroundWork(idle);
            // Both sides are sorted, because the records may reach the file in any order; every
            // one of the 300 must be there.
            Assert.Equal(values.Select(v => v + "0,1.00").OrderBy(l => l), File.ReadAllLines(folder + "DvDatas/Save1/" + Daily()).OrderBy(l => l));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Outside_automatic_mode_records_go_only_to_the_debug_file(bool debug)
        {
            // The working folder is changed and restored in finally, so later tests run in their
            // usual folder.
            string folder = Jobs.NewFolder() + "/", cwd = Environment.CurrentDirectory;
            var job = Jobs.Load(Calc1() + Save1("SaveDataPath=\"" + folder + "\"").Replace("IsSaveDebugData=\"False\"", "IsSaveDebugData=\"" + debug + "\""));
            // Mono (MONO_IOMAP=all) writes the fixed debug folder C:\DvDatas\DebugDatas as a folder "C:"
            // in the working folder.
            Environment.CurrentDirectory = folder;
            try
            {
                job.Run(1);
                string path = "C:\\DvDatas\\DebugDatas\\" + Daily();
                // The path result is the fixed debug file when debug saving is on; otherwise it is
                // still the data path, though no data file is written.
                Assert.Equal(debug ? path : folder + "DvDatas\\Save1\\" + Daily(), job["Save1"].ResultDataDict["路径字符"]);
                Assert.Equal(debug, File.Exists(folder + "C:/DvDatas/DebugDatas/" + Daily()));
                // Outside automatic mode no DvDatas folder is made under SaveDataPath in either
                // case.
                Assert.False(Directory.Exists(folder + "DvDatas"));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        /// <summary>
        /// Rows give the kind, the value, the entry/tool option and the expected text. A string
        /// that is not a number gives "0.00". "1,2" is read as a point. A single float for
        /// FloatArray gives nothing. IsUseEnter adds "\r\n" after the separator, and IsRemTail
        /// drops the separator.
        /// </summary>
        public static IEnumerable<object[]> Kinds()
        {
            yield return new object[] { QuoteType.Single, 2.5f, "", "2.50," };
            yield return new object[] { QuoteType.Single, "abc", "", "0.00," };
            yield return new object[] { QuoteType.Point2, "1,2", "", "1.00,2.00," };
            yield return new object[] { QuoteType.Point3, new PointF3(1, 2, 90), "", "1.00,2.00,90.00," };
            yield return new object[] { QuoteType.FloatArray, new[] { 1f, 2.5f }, "", "1.00,2.50," };
            yield return new object[] { QuoteType.PointArray2, new[] { new PointF2(1, 2), new PointF2(3, 4) }, "", "1.00,2.00,3.00,4.00," };
            yield return new object[] { QuoteType.PointArray3, new[] { new PointF3(1, 2, 3) }, "", "1.00,2.00,3.00," };
            yield return new object[] { QuoteType.FloatArray, 7f, "", "" };
            yield return new object[] { QuoteType.String, "OK", "", "OK," };
            yield return new object[] { QuoteType.String, "OK", "IsUseEnter=\"True\"", "OK,\r\n" };
            yield return new object[] { QuoteType.String, "OK", "IsRemTail=\"True\"", "OK" };
            yield return new object[] { QuoteType.PointArray2, new[] { new PointF2(1, 2) }, "CmdSeparator=\";\"", "1.00;2.00;" };
        }

        [Theory]
        [MemberData(nameof(Kinds))]
        public void Each_kind_is_written_with_its_decimals_and_separators(QuoteType type, object value, string option, string expected)
        {
            // The same option is put on the entry and on the tool, so CmdSeparator acts at tool
            // level and IsUseEnter and IsRemTail at entry level.
            string entry = "<A0 TlNameX=\"M\" RstNameX=\"V\" Description=\"V\" QType=\"" + (int)type + "\" " + option + "/>";
            var job = Jobs.Load(Jobs.Measure("M") + EvaJobs.Tool("Save1", Class, "IsSaveDebugData=\"False\" DecPlaces=\"2\" " + option, entry));
            // The value is put straight into M's results so any object type can be tried.
            job["M"].ResultDataDict["V"] = value;
            job.Run(1);
            Assert.Equal(expected, job["Save1"].ShowText);
        }

        [Fact]
        public void Dialog_edits_entries_paths_and_options_kept_after_reload()
        {
            string folder = Jobs.NewFolder() + "/";
            var job = Jobs.Load(Calc1() + Jobs.Measure("Reader", "批号", "B7") + EvaJobs.Tool("Eva1", "BelnoTor.DvEvaluate.dvEvaluate", "",
                EvaJobs.Item(0, "Calc1", "W", DvEvaluate.EvaOpt.大于, 1, 0, "宽") + EvaJobs.Item(1, "Calc1", "H", DvEvaluate.EvaOpt.大于, 3, 0, "高")) +
                EvaJobs.Tool("Save1", Class, "IsSaveDebugData=\"False\"", Entry(0, "Calc1", "W", "W", QuoteType.Single)));
            job.Run(1);
            string value = null, shown = null, dir = null;
            Dialogs.Expect<FrmSaveTxt>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Save1", f.Text);
                var list = f.Find<ListView>("lvwContext");
                // Selecting row 0 shows the source value 1.234, without rounding.
                list.Select("0");
                value = f.Find<TextBox>("tbxValue").Text;
                var eva = f.Find<ComboBox>("cbxEva");
                eva.SelectedItem = "Eva1";
                // Import adds Eva1's two items, using their descriptions 宽 and 高, after the W
                // entry.
                f.Find<Button>("btnImport").PerformClick();
                list.Select("2");
                // Add puts the new entry last; it is then set to Calc1.H, described "H", typed
                // Single and without a tail.
                f.Find<Button>("btnAdd").PerformClick();
                EvaJobs.Pick(f.Find<uQuoteOne>("uQuoteValue").Find<Button>("btnQuote"), "Calc1", "H");
                f.Find<TextBox>("tbxDesc").Text = "H";
                f.Find<ComboBox>("cbxType").SelectedItem = "Single";
                f.Find<CheckBox>("chkRemTail").Checked = true;
                f.Find<Button>("btnSet").PerformClick();
                // This turns cover and timer off-to-on and the fixed path on-to-off, as the saved
                // values show.
                foreach (var name in new[] { "chkUseCover", "chkDisTimer", "chkFixPath" })
                {
                    var chk = f.Find<CheckBox>(name);
                    chk.Focus();
                    chk.Checked = !chk.Checked;
                }
                f.Find<TextBox>("tbxSavePath").Text = folder;
                f.Find<TextBox>("tbxSuffix").Text = ".txt";
                f.Find<TextBox>("tbxSeparator").Text = ";";
                f.Find<TextBox>("tbxDecPlaces").Text = "1";
                var piece = f.Find<uQuoteOne>("uQuotePath");
                foreach (var text in new[] { folder + "rec-", null, ".txt" })
                {
                    f.Find<Button>("btnPathAdd").PerformClick();
                    if (text != null) piece.Find<TextBox>("tbxQuote").Text = text;
                    else EvaJobs.Pick(piece.Find<Button>("btnQuote"), "Reader", "批号");
                }
                dir = f.Find<TextBox>("tbxShowPath").Text;
                f.Find<Button>("btnTest").PerformClick();
                shown = f.Find<TextBox>("tbxShowText").Text;
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Save1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal("1.234", value);
            // The path box shows the folder without its trailing '/'.
            Assert.Equal(folder.TrimEnd('/'), dir);
            // One decimal and ';' give 1.2;1.2;3.4;3.4. The last entry removes its tail, so no ';'
            // ends the record.
            Assert.Equal("1.2;1.2;3.4;3.4", shown);

            var reloaded = Host.Job.Load(job.FilePath);
            var save = (dvSaveTxt)reloaded["Save1"];
            Assert.Equal(new[] { "W", "宽", "高", "H" }, save.TxtDict.Select(t => t.Description));
            Assert.Equal(new[] { "Calc1.W", "Calc1.W", "Calc1.H", "Calc1.H" }, save.TxtDict.Select(t => t.QtData.ToString()));
            Assert.Equal(new[] { false, false, false, true }, save.TxtDict.Select(t => t.IsRemTail));
            Assert.Equal(new object[] { true, true, false, folder, ".txt", ";", 1 },
                new object[] { save.IsUseCover, save.IsDisTimer, save.IsFixPath, save.SaveDataPath, save.FileSuffix, save.CmdSeparator, save.DecPlaces });
            reloaded.SetRunStatus(true);
            reloaded.Run(2);
            // Cover keeps only the last of the two records. The timer is off, so there is no time
            // column. The title is still joined with ',' and ends with one, while the record uses
            // ';'.
            Assert.Equal(new[] { "W,宽,高,H,", "1.2;1.2;3.4;3.4" }, File.ReadAllLines(folder + "rec-B7.txt"));
        }
    }
}
