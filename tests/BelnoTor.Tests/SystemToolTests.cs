/*
 * Checks the SystemTool tools dvArrayMerg, dvDictionary, dvGlbVar and dvUserData. Each test builds
 * a job from XML snippets produced by the helpers below, runs it, and reads results from
 * ResultDataDict under the tools' own result keys. Dialog tests queue handlers with
 * Dialogs.Expect; Pick and Choose change settings as a user would, and the saved job file is
 * reloaded with Host.Job.Load to prove that the settings persisted. Measures give one value per
 * run, so the number of runs decides how many entries the arrays collect.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelnoTor.SystemTool;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class SystemToolTests
    {
        static string Sys(string name, string cls, string attributes)
        {
            // Prefixes the namespace of the SystemTool classes to the short class name.
            return Jobs.Tool(name, "BelnoTor.SystemTool." + cls, attributes);
        }

        /// <summary>A dvArray appending Tool.Result on every run.</summary>
        static string Collect(string name, QuoteType type, string tool, string result, string expression = "True")
        {
            // Writes the quote type as its integer value. The expression is placed inside an XML
            // attribute, so callers escape ">" as "&gt;".
            return Jobs.Tool(name, "BelnoTor.DvArray.dvArray", "QType=\"" + (int)type + "\" ValueF=\"4\" IsDynLen=\"True\" " +
                "TlNameAry=\"" + tool + "\" RstNameAry=\"" + result + "\" Expression=\"" + expression + "\"");
        }

        static string Merge(string name, QuoteType type, bool merge, string source1, string source2 = "", string more = "")
        {
            // Appending "." makes both splits yield at least two parts even for an empty source.
            // "" + "." gives ["", ""], and "AryX.数据数组" + "." gives ["AryX", "数据数组", ""].
            string[] a = (source1 + ".").Split('.'), b = (source2 + ".").Split('.');
            // The merge flag is written as IsDynLen; copies and reloads show it back as
            // IsMergData.
            return Sys(name, "dvArrayMerg", "QType1=\"" + (int)type + "\" IsDynLen=\"" + merge + "\" TlNameAry=\"" + a[0] +
                "\" RstNameAry=\"" + a[1] + "\" TlNameAry2=\"" + b[0] + "\" RstNameAry2=\"" + b[1] + "\" " + more);
        }

        /// <summary>A dvUserData of the type whose inputs are results ("Tool.Result") or constants.</summary>
        static string UserData(string name, int type, params string[] inputs)
        {
            string xml = "<Tool Name=\"" + name + "\" Class=\"BelnoTor.SystemTool.dvUserData\"><Params _iType=\"" + type + "\"><PtyIn>";
            foreach (string input in inputs)
            {
                string[] p = input.Split('.');
                // An input with exactly one dot becomes a reference to Tool.Result; anything else
                // becomes a constant. A constant with a decimal point such as "2.5" would also
                // split in two, so callers pass whole numbers.
                xml += p.Length == 2 ? "<Pty TlName=\"" + p[0] + "\" RstName=\"" + p[1] + "\"/>" : "<Pty ValueF=\"" + input + "\"/>";
            }
            return xml + "</PtyIn></Params></Tool>";
        }

        static object[] Entries(DvTsBase tool, string result)
        {
            // The result is a Dictionary<string, object>; its values are returned in the
            // dictionary's enumeration order.
            return ((Dictionary<string, object>)tool.ResultDataDict[result]).Values.ToArray();
        }

        static string Rows(DvTsBase tool)
        {
            // Joins each RdBase row of 合并点集 through its ToString, separated by spaces.
            return string.Join(" ", ((List<RdBase>)tool.ResultDataDict["合并点集"]).Select(r => r.ToString()));
        }

        [Fact]
        public void Merge_joins_two_arrays_and_pairs_give_midpoints_and_angles()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "X", "2;6;3;3", "Y", "4;8;0;-2") +
                Collect("AryX", QuoteType.Float, "Meas1", "X") + Collect("AryY", QuoteType.Float, "Meas1", "Y") +
                Merge("Mrg1", QuoteType.数组_数值, true, "AryX.数据数组", "AryY.数据数组") +
                Merge("Pair1", QuoteType.数组_数值, false, "Mrg1.合并点集"));
            // Four runs fill both collected arrays with four entries each before the merge.
            job.Run(4);
            var mrg = job["Mrg1"];
            // Each merged row is index, x, y, 0: X (2;6;3;3) and Y (4;8;0;-2) are paired by
            // position.
            Assert.Equal("0,2,4,0 1,6,8,0 2,3,0,0 3,3,-2,0", Rows(mrg));
            Assert.Equal(new object[] { new PointF3(2, 4, 0), new PointF3(6, 8, 0), new PointF3(3, 0, 0), new PointF3(3, -2, 0) }, Entries(mrg, "数据数组XYR"));
            var pair = job["Pair1"];
            Assert.Equal(true, pair.ResultDataDict["判定值"]);
            Assert.Equal(2, pair.ResultDataDict["数值个数"]);
            // Pair1 takes rows two at a time and gives the midpoint and the direction angle. Rows
            // (2,4) and (6,8) give (4,6) at atan2(4,4) = 45°. Rows (3,0) and (3,-2) give (3,-1) at
            // atan2(-2,0) = -90°.
            Assert.Equal("0,4,6,45 1,3,-1,-90", Rows(pair));
            Assert.Equal(new object[] { 4f, 3f }, Entries(pair, "数据数组X"));
            Assert.Equal(new object[] { 6f, -1f }, Entries(pair, "数据数组Y"));
            Assert.Equal(new object[] { 45f, -90f }, Entries(pair, "数据数组角度"));
            Assert.Equal("2 |0,4,6,45 |1,3,-1,-90", pair.ShowText);
        }

        [Fact]
        public void Merge_takes_points_with_angles_and_fails_on_length_or_type()
        {
            // Only runs whose X exceeds 10 are collected into AryX, so two runs give one entry
            // (30) while AryA gets two.
            var job = Jobs.Load(Jobs.Measure("Meas1", "X", "10;30;5", "Y", "20;40", "A", "90;-45") +
                UserData("Pt1", 0, "Meas1.X", "Meas1.Y") + Collect("AryP", QuoteType.PointF2, "Pt1", "生成数据") +
                Collect("AryA", QuoteType.Float, "Meas1", "A") + Collect("AryX", QuoteType.Float, "Meas1", "X", "Meas1.X &gt; 10") +
                Merge("Xyr", QuoteType.数组_XYR, true, "AryP.数据数组", "AryA.数据数组") +
                Merge("Short", QuoteType.数组_数值, true, "AryA.数据数组", "AryX.数据数组") +
                Merge("Typed", QuoteType.数组_XYR, true, "AryA.数据数组", "AryA.数据数组") +
                Merge("NoList", QuoteType.数组_数值, false, "AryA.数据数组", "", "DetectionNumber=\"7\""));
            job.Run(2);
            // Two collected points (10,20) and (30,40) take the two angles 90 and -45 as their
            // third value.
            Assert.Equal("0,10,20,90 1,30,40,-45", Rows(job["Xyr"]));
            Assert.Equal(new object[] { new PointF3(10, 20, 90), new PointF3(30, 40, -45) }, Entries(job["Xyr"], "数据数组XYR"));
            // Short merges two arrays of different lengths (2 and 1); Typed asks for XYR from two
            // number arrays. Both judge false with a count of 0 and show "0".
            foreach (string name in new[] { "Short", "Typed" })
            {
                Assert.Equal(false, job[name].ResultDataDict["判定值"]);
                Assert.Equal(0, job[name].ResultDataDict["数值个数"]);
                Assert.Equal("0", job[name].ShowText);
            }
            Assert.Equal(false, job["NoList"].ResultDataDict["判定值"]);
            // NoList has no second source and is not merging; it judges false but reports its
            // DetectionNumber, 7, as the count.
            Assert.Equal(7, job["NoList"].ResultDataDict["数值个数"]);
        }

        [Fact]
        public void Dialog_sets_merge_sources_type_and_mode()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "P", "1", "A", "2") + Sys("Mrg1", "dvArrayMerg", ""));
            // Runs once so Meas1 has results that the picker dialog can list.
            job.Run(1);
            Dialogs.Expect<FrmArrayMg>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Mrg1", f.Text);
                Pick(f.Find<Control>("uQuoteAry1").Find<Button>("btnQuote"), "Meas1", "P");
                Pick(f.Find<Control>("uQuoteAry2").Find<Button>("btnQuote"), "Meas1", "A");
                // Index 1 of the quote type combo is saved as 数组_XYR, and index 1 of the merge
                // combo as merging on.
                Choose(f.Find<ComboBox>("cbxQuoteType"), 1);
                Choose(f.Find<ComboBox>("cbxMergType"), 1);
                f.Find<Button>("btnCancel").PerformClick();
            });
            // The dialog ends with Cancel, yet ShowDialog returns true and the reloaded file holds
            // the choices.
            bool ok = job.ShowDialog("Mrg1");
            Dialogs.Done();
            Assert.True(ok);
            var mrg = (dvArrayMerg)Host.Job.Load(job.FilePath)["Mrg1"];
            Assert.Equal("Meas1.P", mrg.PtyAry1.ToString());
            Assert.Equal("Meas1.A", mrg.PtyAry2.ToString());
            Assert.Equal(QuoteType.数组_XYR, mrg.QType);
            Assert.True(mrg.IsMergData);
        }

        static string Cache(string name, QuoteType type, bool write, string key, string value, int length = 2)
        {
            // Key and value are each "Tool.Result"; the length defaults to 2 entries, and write
            // sets IsDictIn.
            string[] k = key.Split('.'), v = value.Split('.');
            return Sys(name, "dvDictionary", "QType=\"" + (int)type + "\" DictLen=\"" + length + "\" IsDictIn=\"" + write +
                "\" TlName=\"" + k[0] + "\" RstName=\"" + k[1] + "\" TlNameAry=\"" + v[0] + "\" RstNameAry=\"" + v[1] + "\"");
        }

        [Fact]
        public void Cache_keeps_the_newest_keys_and_a_reader_looks_them_up()
        {
            // Dict1 writes key 条码 with value 结果 on each run; Dict2 only reads, looking up the 查询
            // key in Dict1's 缓存数据.
            var job = Jobs.Load(Jobs.Measure("Scan1", "条码", "A;B;C;D;B", "结果", "1.5;2.5;3.5;4.5;5.5", "查询", "X;A;C;C;D") +
                Cache("Dict1", QuoteType.Float, true, "Scan1.条码", "Scan1.结果") + Cache("Dict2", QuoteType.Float, false, "Scan1.查询", "Dict1.缓存数据"));
            var dict = job["Dict1"];
            var reader = job["Dict2"];
            Assert.True(reader.ResultDataDict.ContainsKey("选中数据"));
            // With room for two keys, run 2 drops A, run 3 drops B and run 4 drops C, the oldest
            // key each time. Of the five values, only the last two written remain.
            var arrays = new[] { new[] { 1.5f }, new[] { 1.5f, 2.5f }, new[] { 2.5f, 3.5f }, new[] { 4.5f, 3.5f }, new[] { 4.5f, 5.5f } };
            var selected = new[] { 1.5f, 2.5f, 3.5f, 4.5f, 5.5f };
            for (int run = 0; run < 5; run++)
            {
                // Dict1 runs before Dict2 in the same run, so on run 2 the reader finds the C just
                // written.
                job.Run(1);
                Assert.Equal(arrays[run], dict.ResultDataDict["数据数组"]);
                Assert.Equal(selected[run], dict.ResultDataDict["选中数据"]);
                Assert.Equal(run == 0 ? 1 : 2, dict.ResultDataDict["数值个数"]);
                if (run == 0)
                {
                    Assert.Equal("最新缓存数据： A|1.5", dict.ShowText);
                    // On the first run the reader asks for X, which is not cached; it shows the
                    // empty-cache text and selects null.
                    Assert.Equal("字典中无缓存数据。", reader.ShowText);
                    Assert.Null(reader.ResultDataDict["选中数据"]);
                }
                if (run == 2)
                {
                    Assert.Equal(new[] { 2.5f, 3.5f }, reader.ResultDataDict["数据数组"]);
                    Assert.Equal(3.5f, reader.ResultDataDict["选中数据"]);
                    Assert.Equal("当前访问数据： C|3.5", reader.ShowText);
                }
            }
        }

        [Fact]
        public void Cache_moves_a_repeated_key_and_publishes_strings_as_strings()
        {
            var job = Jobs.Load(Jobs.Measure("Scan1", "条码", "A;B;A;C", "结果", "x;y;z;w") +
                Cache("Dict1", QuoteType.String, true, "Scan1.条码", "Scan1.结果"));
            var dict = job["Dict1"];
            // Before any run the String cache publishes an empty string[], not null.
            Assert.Empty(Assert.IsType<string[]>(dict.ResultDataDict["数据数组"]));
            job.Run(3);
            // Writing A again replaces its value x with z and does not add an entry, so after
            // three runs two entries remain.
            Assert.Equal(new[] { "z", "y" }, Assert.IsType<string[]>(dict.ResultDataDict["数据数组"]));
            Assert.Equal("z", dict.ResultDataDict["选中数据"]);
            job.Run(1);
            // A was written last but one, so B is the oldest key and goes.
            Assert.Equal(new[] { "z", "w" }, dict.ResultDataDict["数据数组"]);
        }

        [Fact]
        public void A_reinitialised_reader_leaves_the_cache_and_a_reinitialised_cache_starts_afresh()
        {
            var job = Jobs.Load(Jobs.Measure("Scan1", "条码", "A;B;A", "结果", "x;y;z") +
                Cache("Dict1", QuoteType.String, true, "Scan1.条码", "Scan1.结果") + Cache("Dict2", QuoteType.String, false, "Scan1.条码", "Dict1.缓存数据"));
            var dict = job["Dict1"];
            job.Run(2);
            // Reinitialising the reader does not touch the writer's cache, which still holds A and
            // B.
            job["Dict2"].InitializeAddTool();
            Assert.Equal(2, ((Dictionary<string, object>)dict.ResultDataDict["缓存数据"]).Count);

            dict.InitializeAddTool();
            // After the cache itself is reinitialised, one run (key A, value z) leaves a single
            // entry.
            job.Run(1);
            Assert.Equal(new[] { "z" }, dict.ResultDataDict["数据数组"]);
            Assert.Equal(1, dict.ResultDataDict["数值个数"]);
        }

        [Fact]
        public void Dialog_sets_cache_key_value_type_length_and_mode()
        {
            var job = Jobs.Load(Jobs.Measure("Scan1", "条码", "A", "结果", "1") + Sys("Dict1", "dvDictionary", ""));
            job.Run(1);
            Dialogs.Expect<FrmDictionary>(f =>
            {
                Assert.Equal("Dict1", f.Text);
                Pick(f.Find<Control>("uQuoteCnt").Find<Button>("btnQuote"), "Scan1", "条码");
                Pick(f.Find<Control>("uQuoteAry").Find<Button>("btnQuote"), "Scan1", "结果");
                // Index 2 of the type combo is saved as Float, and index 1 of the mode combo as
                // write mode.
                Choose(f.Find<ComboBox>("cbxQuoteType"), 2);
                Choose(f.Find<ComboBox>("cbxDictIn"), 1);
                f.Find<NumericUpDown>("nudDictLen").Value = 3;
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Dict1");
            Dialogs.Done();
            Assert.True(ok);
            var dict = (dvDictionary)Host.Job.Load(job.FilePath)["Dict1"];
            Assert.Equal("Scan1.条码", dict.PtyCnt.ToString());
            Assert.Equal("Scan1.结果", dict.PtyAry.ToString());
            Assert.Equal(QuoteType.Float, dict.QType);
            Assert.True(dict.IsDictIn);
            Assert.Equal(3, dict.DictLen);
        }

        [Fact]
        public void Dialog_variables_are_published_saved_and_restored()
        {
            var job = Jobs.Load(Sys("Glb1", "dvGlbVar", ""));
            // One value for each type index 0 to 6, in combo order, from string to bool array.
            string[] values = { "abc", "3", "2.5", "True", "1.5,2", "1,2,90", "true,false," };
            string[] shown = null;
            Dialogs.Expect<FrmGlbVar>(f =>
            {
                var type = f.Find<ComboBox>("cbxVarType");
                for (int t = 0; t < values.Length; t++)
                {
                    // Each Add creates a variable of the selected type; Set then stores the value
                    // and description typed for it.
                    type.SelectedIndex = t;
                    f.Find<Button>("btnAdd").PerformClick();
                    f.Find<TextBox>("tbxValue").Text = values[t];
                    f.Find<TextBox>("tbxDescribe").Text = "d" + t;
                    f.Find<Button>("btnSet").PerformClick();
                }
                // A second int that is removed again.
                type.SelectedIndex = 1;
                f.Find<Button>("btnAdd").PerformClick();
                f.Find<Button>("btnRemove").PerformClick();
                // After the second int is removed, the list holds only I0, with its value and
                // description.
                shown = f.Find<ListView>("lvwVar").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "=" + i.SubItems[2].Text + ":" + i.SubItems[3].Text).ToArray();
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Glb1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal(new[] { "I0=3:d1" }, shown);
            // The variables are saved to Glb1Var.jsn, named after the tool, in the job file's
            // folder.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(job.FilePath), "Glb1Var.jsn")));

            var restored = Host.Job.Load(job.FilePath)["Glb1"];
            // The live tool and the tool reloaded from the file must publish the same results.
            foreach (var glb in new[] { job["Glb1"], restored })
            {
                var r = glb.ResultDataDict;
                // Point variables also publish their parts under suffixed keys (X, Y and, for
                // three values, 角度); Ordinal sorting fixes the order of the mixed keys.
                Assert.Equal(new[] { "AB0", "B0", "F10", "F20", "F20X", "F20Y", "F30", "F30X", "F30Y", "F30角度", "I0", "S0" }, r.Keys.OrderBy(k => k, System.StringComparer.Ordinal));
                Assert.Equal(new[] { true, false }, r["AB0"]);
                Assert.Equal(true, r["B0"]);
                Assert.Equal(2.5f, r["F10"]);
                Assert.Equal(new PointF2(1.5f, 2), r["F20"]);
                Assert.Equal(2f, r["F20Y"]);
                Assert.Equal(new PointF3(1, 2, 90), r["F30"]);
                Assert.Equal(90f, r["F30角度"]);
                Assert.Equal(3, r["I0"]);
                Assert.Equal("abc", r["S0"]);
            }
            Assert.Equal("d1", ((dvGlbVar)restored).DictVar["I0"].Describe);
        }

        [Fact]
        public void Variables_are_restored_from_a_file_with_loose_values()
        {
            string dir = Jobs.NewFolder();
            // The file mixes loose values: a non-bool entry in a bool array and a point written as
            // an object.
            File.WriteAllText(Path.Combine(dir, "Glb1Var.jsn"), "{\"AB0\":{\"Name\":\"AB0\",\"Describe\":\"\",\"Value\":[true,false,\"x\"]}," +
                "\"F30\":{\"Name\":\"F30\",\"Describe\":\"\",\"Value\":{\"X\":1,\"Y\":2.5,\"R\":90}},\"I1\":{\"Name\":\"I1\",\"Describe\":\"n\",\"Value\":4}}");
            var glb = Jobs.Load(Sys("Glb1", "dvGlbVar", ""), dir)["Glb1"];
            // The entry "x" in the bool array is read as false; the other entries keep their
            // values.
            Assert.Equal(new[] { true, false, false }, glb.ResultDataDict["AB0"]);
            Assert.Equal(new PointF3(1, 2.5f, 90), glb.ResultDataDict["F30"]);
            Assert.Equal(2.5f, glb.ResultDataDict["F30Y"]);
            Assert.Equal(4, glb.ResultDataDict["I1"]);
            // No variable is shown in the text after loading, only the label.
            Assert.Equal("变量：", glb.ShowText);
        }

        [Fact]
        public void Variable_text_forms_and_bad_input()
        {
            var job = Jobs.Load(Sys("Glb1", "dvGlbVar", ""));
            var glb = (dvGlbVar)job["Glb1"];
            glb.SetDictVar(glb.GenVarBase(1, 0));
            glb.SetDictVar(glb.GenVarBase(1, 0));
            // Two variables of the same type get consecutive numbers: I0, then I1.
            Assert.Equal(new[] { "I0", "I1" }, glb.DictVar.Keys);
            Assert.Equal(7, glb.GenVarValue(1, "7"));
            // Text that does not parse as the type gives the type's default: 0, 0f or false.
            Assert.Equal(0, glb.GenVarValue(1, "x"));
            Assert.Equal(0f, glb.GenVarValue(2, "x"));
            Assert.Equal(false, glb.GenVarValue(3, "x"));
            Assert.Equal(new PointF2(1, 2), glb.GenVarValue(4, "1,2"));
            // A point given the wrong number of parts, or a non-number part, gives the string "0"
            // and no point.
            Assert.Equal("0", glb.GenVarValue(4, "1,2,3"));
            Assert.Equal("0", glb.GenVarValue(5, "1,x,3"));
            // A trailing comma adds no entry; "x" becomes false.
            Assert.Equal(new[] { true, false, false }, glb.GenVarValue(6, "true,x,false,"));
            Assert.Equal("3 |True,False,False", new GvarBase("AB0", new[] { true, false, false }).Text);

            // In the dialog, text that is no point leaves a point variable as it was.
            Dialogs.Expect<FrmGlbVar>(f =>
            {
                f.Find<ComboBox>("cbxVarType").SelectedIndex = 4;
                f.Find<Button>("btnAdd").PerformClick();
                f.Find<TextBox>("tbxValue").Text = "1;2";
                f.Find<Button>("btnSet").PerformClick();
                Assert.Equal("0,0", f.Find<TextBox>("tbxValue").Text);
                f.Find<Button>("btnCancel").PerformClick();
            });
            job.ShowDialog("Glb1");
            Dialogs.Done();
            // The variable keeps the default PointF2 it was created with.
            Assert.Equal(new PointF2(), glb.ResultDataDict["F20"]);
        }

        [Fact]
        public void User_data_builds_each_shape()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "A", "10", "B", "5") + UserData("Pt2", 0, "1", "2") + UserData("Pt3", 1, "1", "2", "90") +
                UserData("Line", 2, "0", "0", "Meas1.A", "Meas1.B") + UserData("Circle", 3, "Meas1.B", "Meas1.B", "Meas1.A"));
            // Before any run the line tool already holds a default PointF2 as its result.
            Assert.Equal(new PointF2(), job["Line"].ResultDataDict["生成数据"]);
            job.Run(1);
            Assert.Equal(new PointF2(1, 2), job["Pt2"].ResultDataDict["生成数据"]);
            Assert.Equal(new PointF3(1, 2, 90), job["Pt3"].ResultDataDict["生成数据"]);
            Assert.Equal(new LineF2(0, 0, 10, 5), job["Line"].ResultDataDict["生成数据"]);
            // The circle takes its inputs in the order B, B, A, which gives centre (5,5) and 10.
            Assert.Equal(new CircleF(5, 5, 10), job["Circle"].ResultDataDict["生成数据"]);
            Assert.Equal(true, job["Line"].ResultDataDict["判定值"]);
            Assert.Equal("生成 LineF2 | 0,0,10,5", job["Line"].ShowText);
            Assert.Equal("生成 CircleF | 5,5,10", job["Circle"].ShowText);
        }

        [Fact]
        public void Dialog_sets_shape_type_and_inputs()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "B", "5") + UserData("User1", 0, "Meas1.B", "3"));
            job.Run(1);
            string[] labels = null;
            Dialogs.Expect<FrmUserData>(f =>
            {
                Assert.Equal("Meas1.B", f.Find<Control>("uQuoteIn0").Find<TextBox>("tbxQuote").Text);
                // Type 0 takes two inputs, so the third input's label is hidden.
                Assert.False(f.Find<Label>("lblIn2").Visible);
                Choose(f.Find<ComboBox>("cbxType"), 2);
                labels = new[] { "lblIn0", "lblIn1", "lblIn2", "lblIn3" }.Select(n => f.Find<Label>(n).Text).ToArray();
                for (int i = 0; i < 3; i++)
                    f.Find<Control>("uQuoteIn" + i).Find<TextBox>("tbxQuote").Text = (i * i).ToString();
                Pick(f.Find<Control>("uQuoteIn3").Find<Button>("btnQuote"), "Meas1", "B");
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("User1");
            Dialogs.Done();
            Assert.True(ok);
            Assert.Equal(new[] { "X1", "Y1", "X2", "Y2" }, labels);
            // The reloaded job is run again, so the result comes from the saved settings.
            job = Host.Job.Load(job.FilePath);
            job.Run(1);
            Assert.Equal(new LineF2(0, 1, 4, 5), job["User1"].ResultDataDict["生成数据"]);
        }

        [Fact]
        public void Copies_keep_settings_and_removing_a_source_clears_links()
        {
            var job = Jobs.Load(Jobs.Measure("Meas1", "X", "1", "Y", "2") + Merge("Mrg1", QuoteType.数组_XYR, true, "Meas1.X", "Meas1.Y") +
                Cache("Dict1", QuoteType.Point, true, "Meas1.X", "Meas1.Y", 4) + UserData("User1", 3, "Meas1.X", "2", "Meas1.Y") +
                Sys("Glb1", "dvGlbVar", ""));
            // Copy returns the new tool with the same sources, type and mode.
            var mrg = (dvArrayMerg)job.Copy("Mrg1", "Mrg2");
            Assert.Equal("Meas1.X Meas1.Y 数组_XYR True", mrg.PtyAry1 + " " + mrg.PtyAry2 + " " + mrg.QType + " " + mrg.IsMergData);
            var dict = (dvDictionary)job.Copy("Dict1", "Dict2");
            Assert.Equal("Meas1.X Meas1.Y Point True 4", dict.PtyCnt + " " + dict.PtyAry + " " + dict.QType + " " + dict.IsDictIn + " " + dict.DictLen);
            var user = (dvUserData)job.Copy("User1", "User2");
            Assert.Equal(3, user._iType);
            // Constants print their own value, and references print as Tool.Result.
            Assert.Equal("Meas1.X 2 Meas1.Y", string.Join(" ", user.PtyIn.Select(p => p.IsEmpty ? p.Value : p)));
            // A copy of the variables tool starts with no results.
            Assert.Empty(job.Copy("Glb1", "Glb2").ResultDataDict);

            // Removing the source tool clears every reference to it, in the originals and the
            // copies alike.
            job.Remove("Meas1");
            job = Host.Job.Load(job.FilePath);
            foreach (string name in new[] { "Mrg1", "Mrg2" })
                Assert.True(((dvArrayMerg)job[name]).PtyAry1.IsEmpty && ((dvArrayMerg)job[name]).PtyAry2.IsEmpty);
            foreach (string name in new[] { "Dict1", "Dict2" })
                Assert.True(((dvDictionary)job[name]).PtyCnt.IsEmpty && ((dvDictionary)job[name]).PtyAry.IsEmpty);
            foreach (string name in new[] { "User1", "User2" })
                Assert.Equal(new object[] { 0f, 2f, 0f }, ((dvUserData)job[name]).PtyIn.Select(p => (object)p.ValueF(job.toolInst)));
        }

        /// <summary>Selects a combo item as a user does, so that the dialog writes it back.</summary>
        static void Choose(ComboBox combo, int index)
        {
            combo.Focus();
            combo.SelectedIndex = index;
        }

        /// <summary>Clicks a picker button and picks a tool's result in FrmQuoteValue.</summary>
        static void Pick(Button picker, string tool, string result)
        {
            // The handler is queued before the click, because the click opens the picker dialog.
            Dialogs.Expect<FrmQuoteValue>(q =>
            {
                q.Find<ListView>("lvwResults").Select(tool, result);
                q.Find<Button>("btnOk").PerformClick();
            });
            picker.PerformClick();
        }
    }
}
