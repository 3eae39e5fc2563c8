/*
 * Checks the command tool dvGenCmd inside a small job made of the measure tool Eva1, the
 * DvProtocol device Com1 and the tool Cmd1. Each test builds the job from Params attributes with
 * Load, runs it, and compares what Com1 received, read through Received, with the expected
 * commands. The tests cover sending on a run, the dialog that picks the device, command type,
 * result source and second value, and how copy and remove keep or clear these links in the saved
 * job.
 */
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvGenerateCmd;
using BelnoTor.Host;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvGenerateCmdTests
    {
        /// <summary>
        /// The class name written into the Cmd1 Tool element; the host creates the tool from it.
        /// </summary>
        const string Cls = "BelnoTor.DvGenerateCmd.dvGenCmd";

        /// <summary>
        /// Eva1 yields True on the first run and False on the second, so the source result changes
        /// from run to run.
        /// </summary>
        static Job Load(string attributes)
        {
            return Jobs.Load(Jobs.Measure("Eva1", "判定值", "True;False") + Jobs.Tool("Com1", "BelnoTor.Host.DvProtocol", "") +
                Jobs.Tool("Cmd1", Cls, attributes));
        }

        static string[] Received(Job job)
        {
            // Each received command becomes one "CmdID/CmdV1/CmdTrigger" string, so a whole
            // exchange compares as one array.
            return ((DvProtocol)job["Com1"]).Received.Select(c => c.CmdID + "/" + c.CmdV1 + "/" + c.CmdTrigger).ToArray();
        }

        [Fact]
        public void Run_sends_the_command_with_the_pass_flag()
        {
            var job = Load("cmdType=\"1\" cmdV2=\"4\" TlName=\"Com1\" Context=\"Com1\" TlNameRst=\"Eva1\" RstName=\"判定值\"");
            job.Run(2);
            // There is one command per run: the first run, where Eva1 is True, sends CmdV1 0, and
            // the second, where Eva1 is False, sends -1. Both use ID 20 for cmdType 1.
            Assert.Equal(new[] { "20/0/1", "20/-1/1" }, Received(job));
            // The cmdV2 attribute reaches the device unchanged as CmdV2.
            Assert.Equal(4, ((DvProtocol)job["Com1"]).Received[1].CmdV2);
            Assert.Equal(true, job["Cmd1"].ResultDataDict["判定值"]);
            Assert.Equal("", job["Cmd1"].ShowText);
        }

        [Fact]
        public void Command_type_sets_the_id_and_a_missing_device_gets_nothing()
        {
            var job = Load("cmdType=\"2\" TlName=\"Com1\" Context=\"Com1\" TlNameRst=\"Eva1\" RstName=\"判定值\"");
            job.Run(1);
            // cmdType 2 sends ID 63, where cmdType 1 sends 20.
            Assert.Equal(new[] { "63/0/1" }, Received(job));

            // Com9 is not in the job, so the tool has no device, and its 判定值 is already false
            // before any run.
            job = Load("cmdType=\"1\" TlName=\"Com9\" Context=\"Com9\" TlNameRst=\"Eva1\" RstName=\"判定值\"");
            Assert.Equal(false, job["Cmd1"].ResultDataDict["判定值"]);
            job.Run(1);
            Assert.Empty(Received(job));
            Assert.Equal(false, job["Cmd1"].ResultDataDict["判定值"]);
        }

        [Fact]
        public void Dialog_picks_device_type_source_and_value()
        {
            // With empty attributes no device or source is chosen; the run gives the dialog
            // results to show.
            var job = Load("");
            job.Run(1);
            string[] devices = null;
            // The handler is registered before ShowDialog, which opens the modal form and runs it;
            // Dialogs.Done then closes the expectation.
            Dialogs.Expect<FrmGenCmd>(f =>
            {
                Assert.NotNull(f.Icon);
                var device = f.Find<ComboBox>("cbxPTL");
                devices = device.Items.Cast<string>().ToArray();
                device.Focus();
                device.SelectedItem = "Com1";
                var type = f.Find<ComboBox>("cbxCmdType");
                type.Focus();
                // Index 2 is the type that is saved as 计算点胶位置 and sends ID 63, the same as
                // cmdType="2".
                type.SelectedIndex = 2;
                TextJobs.Pick(f.Find<Control>("uQuoteRst").Find<Button>("btnQuote"), "Eva1", "判定值");
                f.Find<TextBox>("tbxCmdV2").Text = "7";
                f.Find<Button>("btnTest").PerformClick();
                // The settings are kept even though Cancel closes the form: ShowDialog still
                // returns true and the reloaded file holds them.
                f.Find<Button>("btnCancel").PerformClick();
            });
            bool ok = job.ShowDialog("Cmd1");
            Dialogs.Done();
            Assert.True(ok);
            // The device list shows a placeholder entry first and then every DvProtocol tool of
            // the job.
            Assert.Equal(new[] { "[未选择]", "Com1" }, devices);
            // The one command comes from btnTest; opening the dialog sends nothing.
            Assert.Equal(new[] { "63/0/1" }, Received(job));

            var cmd = (dvGenCmd)Job.Load(job.FilePath)["Cmd1"];
            Assert.Equal("Com1", cmd.InQuote.ToolName);
            Assert.Equal(dvGenCmd.CommondType.计算点胶位置, cmd.cmdType);
            Assert.Equal("Eva1.判定值", cmd.PtyRst.ToString());
            Assert.Equal(7, cmd.cmdV2);
        }

        [Fact]
        public void Copy_keeps_settings_and_remove_clears_device_and_source()
        {
            var job = Load("cmdType=\"2\" cmdV2=\"4\" TlName=\"Com1\" Context=\"Com1\" TlNameRst=\"Eva1\" RstName=\"判定值\"");
            // The copy gets device, source, type and second value equal to those of Cmd1.
            var copy = (dvGenCmd)job.Copy("Cmd1", "Cmd2");
            Assert.Equal(new object[] { "Com1", "Eva1.判定值", dvGenCmd.CommondType.计算点胶位置, 4 },
                new object[] { copy.InQuote.ToolName, copy.PtyRst.ToString(), copy.cmdType, copy.cmdV2 });

            // Removing the device and the source tool clears the copy's links in the saved job,
            // and a run without a device leaves 判定值 false.
            job.Remove("Com1");
            job.Remove("Eva1");
            var cmd = (dvGenCmd)Job.Load(job.FilePath)["Cmd2"];
            Assert.Equal("", cmd.InQuote.ToolName);
            Assert.True(cmd.PtyRst.IsEmpty);
            cmd.Execute();
            Assert.Equal(false, cmd.ResultDataDict["判定值"]);
        }
    }
}
