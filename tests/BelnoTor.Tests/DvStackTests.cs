/*
 * Tests a push tool (dvStack) that stores its linked results as one named record per execution,
 * and a pop tool (dvOutStack) that takes a record back out, either first in first out or by an ID
 * read from another tool. Each test builds a job from XML fragments and runs tools with Exec or
 * Job.Run. It then reads Stack1's 堆栈值 results, which only a pop fills, together with Out1's 堆栈值数.
 * Dialog tests queue form actions with Dialogs.Expect, which run when ShowDialog opens the form,
 * and then reload the saved job to check what was kept.
 */
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvOutStack;
using BelnoTor.DvPutStack;
using BelnoTor.Host;
using BelnoTor.ToolBase;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvStackTests
    {
        /// <summary>
        /// Builds one stack item: TlName and RstName name the linked result, QType is written as
        /// the enum's int value and Key numbers the item from 0.
        /// </summary>
        static string Item(string tool, string result, QuoteType type, int key)
        {
            return "<Item TlName=\"" + tool + "\" RstName=\"" + result + "\" InstTxt=\"\" QtValue=\"\" IsForLoop=\"False\" Value=\"\" Description=\"" +
                result + "\" Operate=\"0\" QType=\"" + (int)type + "\" Key=\"" + key + "\"/>";
        }

        /// <summary>Stack1 holding 长度 and 宽度 of Meas1 as floats; by the ID Meas1.条码 when byId.</summary>
        static string Stack(bool byId, string items = null)
        {
            // The attributes make Meas1.条码 the ID source; with byId false, records are instead
            // named by a running index "0", "1" and so on.
            return EvaJobs.Tool("Stack1", "BelnoTor.DvPutStack.dvStack", "isByStackID=\"" + byId + "\" TlName=\"Meas1\" RstName=\"条码\" QType=\"1\"",
                "<QtData>" + (items ?? Item("Meas1", "长度", QuoteType.Float, 0) + Item("Meas1", "宽度", QuoteType.Float, 1)) + "</QtData>");
        }

        /// <summary>
        /// TlCpk names the stack tool to pop from; TlName and RstName give the result whose text
        /// picks the record when byId is true.
        /// </summary>
        static string Out(string stack, string idTool = "", string idResult = "", bool byId = false)
        {
            return Jobs.Tool("Out1", "BelnoTor.DvOutStack.dvOutStack", "TlCpk=\"" + stack + "\" TlName=\"" + idTool + "\" RstName=\"" + idResult +
                "\" isByStackID=\"" + byId + "\"");
        }

        /// <summary>
        /// Each result lists its per-run values separated by semicolons, so the first execution
        /// gives 1.5, 2.5 and SN001 and the second gives 3.5, 4.5 and SN002.
        /// </summary>
        static string Meas1()
        {
            return Jobs.Measure("Meas1", "长度", "1.5;3.5", "宽度", "2.5;4.5", "条码", "SN001;SN002");
        }

        /// <summary>Runs the named tools once each, in order, as the host runs a job's tools.</summary>
        static void Exec(Job job, params string[] names)
        {
            foreach (var name in names)
                job[name].Execute();
        }

        /// <summary>
        /// Returns the popped record's two values, its name (or 堆栈为空 when nothing was popped) and
        /// Out1's 堆栈值数, which is 2 items after a pop and 0 after an empty pop; a push alone leaves
        /// these unchanged.
        /// </summary>
        static object[] Popped(Job job)
        {
            var stack = job["Stack1"];
            return new[] { stack.ResultDataDict["堆栈值0"], stack.ResultDataDict["堆栈值1"], stack.ShowText, job["Out1"].ResultDataDict["堆栈值数"] };
        }

        [Fact]
        public void First_in_first_out_pops_the_records_in_push_order_then_reports_empty()
        {
            var job = Jobs.Load(Meas1() + Stack(false) + Out("Stack1"));
            // Before any run the values sit at the Float default 0 and the stack reads as empty.
            Assert.Equal(new object[] { 0f, 0f, "堆栈为空", 0 }, Popped(job));
            Exec(job, "Meas1", "Stack1", "Meas1", "Stack1");
            // 栈名数组 begins with the entry 出栈数据, followed by one name per held record.
            Assert.Equal(new[] { "出栈数据", "0", "1" }, job["Stack1"].ResultDataDict["栈名数组"]);

            Exec(job, "Out1");
            // The oldest record, holding the first run's 1.5 and 2.5, comes out first; its item
            // count 2 is also Out1's text.
            Assert.Equal(new object[] { 1.5f, 2.5f, "0", 2 }, Popped(job));
            Assert.Equal("2", job["Out1"].ShowText);
            Exec(job, "Out1");
            Assert.Equal(new object[] { 3.5f, 4.5f, "0", 2 }, Popped(job));
            // 判定值 is true while a pop returns a record.
            Assert.Equal(true, job["Out1"].ResultDataDict["判定值"]);
            Exec(job, "Out1");
            // Popping an empty stack leaves the last popped values in place but sets the name to
            // 堆栈为空, the count to 0 and 判定值 to false, and the name list shrinks back to 出栈数据.
            Assert.Equal(new object[] { 3.5f, 4.5f, "堆栈为空", 0 }, Popped(job));
            Assert.Equal(false, job["Out1"].ResultDataDict["判定值"]);
            Assert.Equal(new[] { "出栈数据" }, job["Stack1"].ResultDataDict["栈名数组"]);
        }

        [Fact]
        public void By_id_pops_the_named_record_once()
        {
            // Scan2 supplies SN002 as the ID, so Out1 takes the second pushed record rather than
            // the oldest one.
            var job = Jobs.Load(Meas1() + Stack(true) + Jobs.Measure("Scan2", "条码", "SN002") + Out("Stack1", "Scan2", "条码"));
            Exec(job, "Meas1", "Stack1", "Meas1", "Stack1");
            Assert.Equal(new[] { "出栈数据", "SN001", "SN002" }, job["Stack1"].ResultDataDict["栈名数组"]);

            Exec(job, "Scan2", "Out1");
            Assert.Equal(new object[] { 3.5f, 4.5f, "SN002", 2 }, Popped(job));
            Exec(job, "Out1");
            // A second pop with the same ID finds nothing, keeps the values, reports empty and
            // leaves SN001 held.
            Assert.Equal(new object[] { 3.5f, 4.5f, "堆栈为空", 0 }, Popped(job));
            Assert.Equal(new[] { "出栈数据", "SN001" }, job["Stack1"].ResultDataDict["栈名数组"]);
        }

        [Fact]
        public void A_repeated_id_replaces_the_record_held_under_it()
        {
            // Meas1 gives SN001 on both runs here, so both pushes land under the same ID.
            var job = Jobs.Load(Jobs.Measure("Meas1", "长度", "1.5;3.5", "宽度", "2.5;4.5", "条码", "SN001") + Stack(true) +
                Jobs.Measure("Scan2", "条码", "SN001") + Out("Stack1", "Scan2", "条码"));
            Exec(job, "Meas1", "Stack1", "Meas1", "Stack1");
            // Only one name is held after two pushes, because the second push replaced the first.
            Assert.Equal(new[] { "出栈数据", "SN001" }, job["Stack1"].ResultDataDict["栈名数组"]);
            Exec(job, "Scan2", "Out1");
            // The popped record holds the second run's 3.5 and 4.5.
            Assert.Equal(new object[] { 3.5f, 4.5f, "SN001", 2 }, Popped(job));
        }

        [Fact]
        public void A_pop_before_the_push_in_the_job_gets_the_previous_cycles_record()
        {
            // Out1 comes first in the job, so in every run it pops before Stack1 pushes.
            var job = Jobs.Load(Out("Stack1") + Meas1() + Stack(false));
            job.Run(1);
            // Run 1 pops an empty stack.
            Assert.Equal(new object[] { 0f, 0f, "堆栈为空", 0 }, Popped(job));
            job.Run(1);
            // Run 2 pops the record that was pushed late in run 1.
            Assert.Equal(new object[] { 1.5f, 2.5f, "0", 2 }, Popped(job));
        }

        [Fact]
        public void A_pop_tool_linked_to_no_stack_tool_pops_nothing()
        {
            // Out1 names Meas1, which is not a stack tool, so nothing is popped and the record
            // pushed in the run stays held under "0".
            var job = Jobs.Load(Meas1() + Stack(false) + Out("Meas1"));
            job.Run(1);
            Assert.Equal(new object[] { 0f, 0f, "堆栈为空", 0 }, Popped(job));
            Assert.Equal(new[] { "出栈数据", "0" }, job["Stack1"].ResultDataDict["栈名数组"]);
        }

        // Each item starts at its type's default and pops as the value read from its source.
        [Theory]
        [InlineData(QuoteType.Float, "1.5", 0f, 1.5f)]
        [InlineData(QuoteType.Bool, "True", false, true)]
        [InlineData(QuoteType.String, "SN9", "", "SN9")]
        public void Each_item_type_starts_at_its_default_and_pops_its_value(QuoteType type, string value, object initial, object popped)
        {
            // Meas1's single 值 result is read as the item's QType; each row pairs a type with its
            // default before any run and with the value popped after one run.
            var job = Jobs.Load(Jobs.Measure("Meas1", "值", value) + Stack(false, Item("Meas1", "值", type, 0)) + Out("Stack1"));
            Assert.Equal(initial, job["Stack1"].ResultDataDict["堆栈值0"]);
            job.Run(1);
            Assert.Equal(popped, job["Stack1"].ResultDataDict["堆栈值0"]);
        }

        [Fact]
        public void Int_and_point_items_start_at_their_defaults()
        {
            var job = Jobs.Load(Stack(false, Item("", "", QuoteType.Int, 0) + Item("", "", QuoteType.PointF2, 1)));
            // An Int item starts as the float 0f rather than an int 0, and a PointF2 item starts
            // as a default PointF2.
            Assert.Equal(new object[] { 0f, new PointF2() }, new[] { "堆栈值0", "堆栈值1" }.Select(n => job["Stack1"].ResultDataDict[n]));
        }

        [Fact]
        public void Pass_fail_items_from_an_evaluation_tool_pop_as_the_same_values()
        {
            var job = Jobs.Load(EvaJobs.Measures() + EvaJobs.Eva1() +
                EvaJobs.Tool("Stack1", "BelnoTor.DvPutStack.dvStack", "", "") + Out("Stack1"));
            // Choosing Eva1 and clicking btnAddEva adds one Bool item per per-item result of Eva1;
            // btnCancel closes the form, yet ShowDialog still reports true and the additions are
            // kept.
            Dialogs.Expect<FrmStack>(f =>
            {
                f.Find<ComboBox>("cbxEva").SelectedItem = "Eva1";
                f.Find<Button>("btnAddEva").PerformClick();
                f.Find<Button>("btnCancel").PerformClick();
            });
            Assert.True(job.ShowDialog("Stack1"));
            Dialogs.Done();
            var stack = (dvStack)job["Stack1"];
            // The items arrive in reverse order, 单项结果2 first, each with its own description.
            Assert.Equal(new[] { "Eva1.单项结果2", "Eva1.单项结果1", "Eva1.单项结果0" }, stack.DataList.Select(d => d.QtData.ToString()));
            Assert.Equal(new[] { "面积", "角度", "长度" }, stack.DataList.Select(d => d.Description));
            Assert.All(stack.DataList, d => Assert.Equal(QuoteType.Bool, d.QType));

            // After a reload the Bool items start at false, and one run pops the three pass/fail
            // values in item order.
            job = Jobs.Reload(job);
            Assert.Equal(new object[] { false, false, false }, new[] { "堆栈值0", "堆栈值1", "堆栈值2" }.Select(n => job["Stack1"].ResultDataDict[n]));
            job.Run(1);
            Assert.Equal(new object[] { true, false, true }, new[] { "堆栈值0", "堆栈值1", "堆栈值2" }.Select(n => job["Stack1"].ResultDataDict[n]));
        }

        [Fact]
        public void Dialog_sets_items_type_and_id_mode_shows_and_clears_records_kept_after_reload()
        {
            var job = Jobs.Load(Meas1() + EvaJobs.Measures() + EvaJobs.Eva1() +
                Stack(false, Item("Meas1", "长度", QuoteType.Float, 0)));
            // Two runs push two FIFO records: "0" with length 1.5 and "1" with length 3.5, so the
            // dialog has records to show.
            job.Run(2);
            string held = null, names = null, itemType = null;
            Dialogs.Expect<FrmStack>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Stack1", f.Text);
                var list = f.Find<ListView>("lvwContext");
                var records = f.Find<ComboBox>("cbxStackNames");
                // Selecting record "1" fills the fourth list column with that record's values, so
                // row 0 shows 3.5 from the second run.
                records.SelectedItem = "1";
                held = list.Items[0].SubItems[3].Text;
                // btnClear drops every held record, after which the record combo lists only 出栈数据.
                f.Find<Button>("btnClear").PerformClick();
                names = string.Join(",", records.Items.Cast<string>());

                // Adds a new item linked to Meas1.宽度, gives it a description and sets it to String
                // with btnSet; the second list column then shows the type name.
                f.Find<Button>("btnAdd").PerformClick();
                EvaJobs.Pick(f.Find<GroupBox>("gpxItem").Find<Button>("btnQuote"), "Meas1", "宽度");
                f.Find<TextBox>("tbxDesc").Text = "宽";
                f.Find<ComboBox>("cbxItemType").SelectedIndex = (int)QuoteType.String;
                f.Find<Button>("btnSet").PerformClick();
                itemType = list.Items[1].SubItems[1].Text;
                // Adding with cbxTask set to Stack1 appends the item that appears after the reload
                // as Eva1.判定值 with an empty description.
                f.Find<ComboBox>("cbxTask").SelectedItem = "Stack1";
                f.Find<Button>("btnAddTask").PerformClick();
                // Selects the row keyed "0", the original 长度 item, and deletes it; after the
                // reload the remaining items are numbered from 0 again.
                list.Select("0");
                f.Find<Button>("btnRemove").PerformClick();
                // btnSetType applies one QType to every item and overrides the String set just
                // before, as the reloaded Float types show.
                f.Find<ComboBox>("cbxQType").SelectedIndex = (int)QuoteType.Float;
                f.Find<Button>("btnSetType").PerformClick();
                var byId = f.Find<CheckBox>("chkByStackID");
                // The checkbox gets focus before it changes, as with a user click; then ID mode is
                // turned on and Meas1.条码 is picked as the ID source.
                byId.Focus();
                byId.Checked = true;
                EvaJobs.Pick(f.Find<uQuoteOne>("uQuoteId").Find<Button>("btnQuote"), "Meas1", "条码");
                f.Find<Button>("btnCancel").PerformClick();
            });
            Assert.True(job.ShowDialog("Stack1"));
            Dialogs.Done();
            Assert.Equal("3.5", held);
            Assert.Equal("出栈数据", names);
            Assert.Equal("String", itemType);

            var reloaded = Job.Load(job.FilePath);
            var stack = (dvStack)reloaded["Stack1"];
            Assert.Equal(new[] { "Meas1.宽度", "Eva1.判定值" }, stack.DataList.Select(d => d.QtData.ToString()));
            Assert.Equal(new[] { "宽", "" }, stack.DataList.Select(d => d.Description));
            Assert.Equal(new[] { "0", "1" }, stack.DataList.Select(d => d.Key));
            Assert.All(stack.DataList, d => Assert.Equal(QuoteType.Float, d.QType));
            // The ID mode, the ID source and the common type are all saved with the job.
            Assert.Equal(new object[] { true, "Meas1.条码", QuoteType.Float }, new object[] { stack.isByStackID, stack.InImage.ToString(), stack.QType });
            reloaded.Run(1);
            // The first run of the reloaded job pushes a record named by the barcode SN001.
            Assert.Equal(new[] { "出栈数据", "SN001" }, stack.ResultDataDict["栈名数组"]);
        }

        [Fact]
        public void Out_dialog_sets_the_stack_tool_id_source_and_mode_kept_after_reload()
        {
            var job = Jobs.Load(Meas1() + Stack(false) + Out("Stack1", byId: true) +
                Jobs.Tool("Stack2", "BelnoTor.DvPutStack.dvStack", ""));
            job.Run(1);
            string[] stacks = null;
            int mode = -1;
            Dialogs.Expect<FrmOutStack>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Out1", f.Text);
                var cbx = f.Find<ComboBox>("cbxStack");
                // Collects the stack combo's items and then its selected item.
                stacks = cbx.Items.Cast<string>().Concat(new[] { (string)cbx.SelectedItem }).ToArray();
                mode = f.Find<ComboBox>("cbxMode").SelectedIndex;
                f.Find<Button>("btnCancel").PerformClick();
            });
            Assert.True(job.ShowDialog("Out1"));
            Dialogs.Done();
            // The combo lists a 未选择 placeholder and every stack tool in the job, with Stack1
            // preselected, and the mode shows as 依据栈名.
            Assert.Equal(new[] { "[未选择]", "Stack1", "Stack2", "Stack1" }, stacks);
            Assert.Equal((int)StackType.依据栈名, mode);

            // Out2 is copied before Out1 is edited, so the later edits must not reach Out2.
            job.Copy("Out1", "Out2");
            Dialogs.Expect<FrmOutStack>(f =>
            {
                f.Find<ComboBox>("cbxStack").SelectedItem = "Stack2";
                f.Find<ComboBox>("cbxMode").SelectedIndex = (int)StackType.先入先出栈;
                EvaJobs.Pick(f.Find<Button>("btnQuote"), "Meas1", "条码");
                f.Find<Button>("btnCancel").PerformClick();
            });
            Assert.True(job.ShowDialog("Out1"));
            Dialogs.Done();
            var reloaded = Job.Load(job.FilePath);
            var pop = (dvOutStack)reloaded["Out1"];
            // After the reload Out1 keeps Stack2, FIFO mode and the picked ID source, while Out2
            // still points at Stack1.
            Assert.Equal(new object[] { "Stack2", false, "Meas1.条码" }, new object[] { pop.ptyStack.ToolName, pop.isByStackID, pop.InImage.ToString() });
            Assert.Equal("Stack1", ((dvOutStack)reloaded["Out2"]).ptyStack.ToolName);
        }

        [Fact]
        public void Copies_keep_settings_and_remove_clears_links()
        {
            var job = Jobs.Load(Meas1() + Stack(false) + Out("Stack1", "Meas1", "条码"));
            job.Copy("Stack1", "Stack2");
            job.Copy("Out1", "Out2");
            Assert.Equal(new[] { "Meas1.长度", "Meas1.宽度" }, ((dvStack)job["Stack2"]).DataList.Select(d => d.QtData.ToString()));
            Exec(job, "Meas1", "Stack2");
            // CommonMethods with an empty argument fills Stack2's 堆栈值 results from its record
            // without any pop tool, which shows that the copy pushed the same linked items.
            job["Stack2"].CommonMethods("");
            Assert.Equal(new object[] { 1.5f, 2.5f }, new[] { "堆栈值0", "堆栈值1" }.Select(n => job["Stack2"].ResultDataDict[n]));
            Assert.Equal("Stack1", ((dvOutStack)job["Out2"]).ptyStack.ToolName);

            // Removing the linked tools clears every reference to them: after the reload the
            // copy's item links and ID source are empty, and so are Out2's stack link and ID
            // source.
            job.Remove("Meas1");
            job.Remove("Stack1");
            var reloaded = Job.Load(job.FilePath);
            var stack = (dvStack)reloaded["Stack2"];
            Assert.Equal(new[] { "", "" }, stack.DataList.Select(d => d.QtData.ToString()));
            Assert.True(stack.InImage.IsEmpty);
            var pop = (dvOutStack)reloaded["Out2"];
            Assert.Equal(new object[] { "", "" }, new object[] { pop.ptyStack.ToolName, pop.InImage.ToString() });
            // A run must still complete with all links empty.
            reloaded.Run(1);

            var byId = Jobs.Load(Meas1() + Stack(true));
            // Copying a by-ID stack keeps its ID mode.
            Assert.True(((dvStack)byId.Copy("Stack1", "Stack2")).isByStackID);
        }
    }
}
