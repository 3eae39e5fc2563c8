/*
 * Checks dvReloadCfg, which takes a configuration name from another tool's result and, when the
 * name is not empty, makes the host load the job of that name. Load builds the Scan1 tool, which
 * gives one name per run, and writes ModelB.xml beside the job. Output collects the host's log. A
 * run that reloads returns the new job and raises ReloadCfgNotify with the name. The tests cover
 * the dialog that sets the name source, and copy and remove.
 */
using System.IO;
using System.Windows.Forms;
using BelnoTor.DvReloadCfg;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvReloadCfgTests
    {
        /// <summary>A job whose scanner names a configuration per run, and ModelB's job beside it.</summary>
        static Host.Job Load(string names, string reloadAttributes = "TlName=\"Scan1\" RstName=\"型号\"")
        {
            string dir = Jobs.NewFolder();
            // ModelB's job holds MeasB with 宽度 2.5, so a successful reload can be recognised.
            File.WriteAllText(Path.Combine(dir, "ModelB.xml"), "<Job>" + Jobs.Measure("MeasB", "宽度", "2.5") + "</Job>");
            var job = Jobs.Load(Jobs.Measure("Scan1", "型号", names) +
                Jobs.Tool("Reload1", "BelnoTor.DvReloadCfg.dvReloadCfg", reloadAttributes), dir);
            // The host's log text is collected here and checked for the reload line.
            job.Output = new StringWriter();
            return job;
        }

        [Fact]
        public void A_named_configuration_is_loaded_and_goes_on_running()
        {
            // The name is empty on the first run and ModelB on the second.
            var job = Load(";ModelB");
            var reload = job["Reload1"];
            Assert.Equal("重载配置：", reload.ShowText);
            // An empty name reloads nothing: Run returns the same job, and 判定值 is false.
            Assert.Same(job, job.Run(1));
            Assert.Equal("", reload.ResultDataDict["重载配置名"]);
            Assert.Equal(false, reload.ResultDataDict["判定值"]);
            Assert.DoesNotContain("reload", job.Output.ToString());

            // A second handler is asked too.
            var asked = new System.Collections.Concurrent.BlockingCollection<string>();
            ((dvReloadCfg)reload).ReloadCfgNotify += (sender, e) => asked.Add(e.CfgName);
            var next = job.Run(2);
            // Waits up to 10000 ms for the name from the added handler.
            Assert.True(asked.TryTake(out string name, 10000));
            Assert.Equal("ModelB", name);
            Assert.Equal("ModelB", reload.ResultDataDict["重载配置名"]);
            Assert.Equal(true, reload.ResultDataDict["判定值"]);
            Assert.Equal("重载配置：ModelB", reload.ShowText);
            // For the run that reloads, Run returns the job loaded from ModelB.xml.
            Assert.Equal("ModelB.xml", Path.GetFileName(next.FilePath));
            Assert.Equal(2.5f, next["MeasB"].ResultDataDict["宽度"]);
            Assert.Contains("-- reload configuration ModelB", job.Output.ToString());
        }

        [Fact]
        public void Dialog_sets_the_source_of_the_name()
        {
            // The empty attributes leave no name source, so the dialog has to set it.
            var job = Load("ModelB", "");
            job.Run(1);
            Dialogs.Expect<FrmReloadCfg>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Reload1", f.Text);
                VarSetTests.Pick(f.Find<Control>("uQuoteCfgName").Find<Button>("btnQuote"), "Scan1", "型号");
                f.Find<Button>("btnCancel").PerformClick();
            });
            Assert.True(job.ShowDialog("Reload1"));
            Dialogs.Done();
            var reload = (dvReloadCfg)Host.Job.Load(job.FilePath)["Reload1"];
            // InImage holds the source of the name as "Tool.Result".
            Assert.Equal("Scan1.型号", reload.InImage.ToString());
        }

        [Fact]
        public void Copy_asks_with_its_own_handler_and_remove_clears_the_link()
        {
            var job = Load("ModelB");
            var copy = (dvReloadCfg)job.Copy("Reload1", "Reload2");
            Assert.Equal("Scan1.型号", copy.InImage.ToString());
            job.Remove("Reload1");
            // With Reload1 gone, the copy's own handler still reloads ModelB and sets its 判定值.
            Assert.Equal("ModelB.xml", Path.GetFileName(job.Run(1).FilePath));
            Assert.Equal(true, copy.ResultDataDict["判定值"]);

            job.Remove("Scan1");
            // Removing Scan1 clears the copy's link in the saved job.
            Assert.True(((dvReloadCfg)Host.Job.Load(job.FilePath)["Reload2"]).InImage.IsEmpty);
        }
    }
}
