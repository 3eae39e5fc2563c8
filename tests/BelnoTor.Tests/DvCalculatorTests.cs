/*
 * Tests a calculator tool that runs a chosen function on each input, puts the results into up to
 * six expressions as x0, x1, … and writes them as ASN1 to ASN6. Input and Calc build the job XML
 * that Jobs.Load reads. Each test loads a job and either runs it or drives FrmCalculator, then
 * checks the results, the show text, or what a reload of the saved file restores. Removing a
 * source tool is checked the same way, through the saved file.
 */
using System.Linq;
using System.Windows.Forms;
using BelnoTor.DvCalculator;
using Xunit;

namespace BelnoTor.Tests
{
    public class DvCalculatorTests
    {
        const string Class = "BelnoTor.DvCalculator.dvCalculator";

        /// <summary>An input of the calculator: a source (or a constant with no tool) and a function.</summary>
        internal static string Input(string tool, string result, int operate, string constant = "0", string name = "x")
        {
            // With an empty tool the input has no source, and its ValueX constant is what the
            // function receives, as the function and placeholder tests rely on.
            return "<A" + name + " TlNameX=\"" + tool + "\" RstNameX=\"" + result + "\" InstTxtX=\"\" ValueX=\"" + constant +
                "\" Value=\"\" Description=\"" + name + "\" Operate=\"" + operate + "\"/>";
        }

        internal static string Calc(string name, string attributes, params string[] inputs)
        {
            // The inputs are concatenated in order inside Params, so the first input becomes x0,
            // the second x1, and so on.
            return EvaJobs.Tool(name, Class, attributes, string.Concat(inputs));
        }

        /// <summary>
        /// Three expressions for ASN1 to ASN3; the third uses no placeholder and always gives 2.5.
        /// </summary>
        const string Sources = "IsUseInVar=\"True\" Context0=\"x0+x1\" Context1=\"x2-16000\" Context2=\"10/4\"";

        static string Tools()
        {
            // Tool1's 16 goes through function 0, the square root, so x0 is 4; Tool2's 0 goes
            // through function 2, the cosine, so x1 is 1; Tool3's 1.0 goes through function 4, so
            // x2 is 16256.
            return Jobs.Measure("Tool1", "结果", "16") + Jobs.Measure("Tool2", "角度", "0") + Jobs.Measure("Tool3", "值", "1.0") +
                Calc("Calc1", Sources, Input("Tool1", "结果", 0), Input("Tool2", "角度", 2), Input("Tool3", "值", 4));
        }

        [Fact]
        public void Run_puts_function_values_of_inputs_into_the_expressions()
        {
            var job = Jobs.Load(Tools());
            job.Run(1);
            var calc = job["Calc1"];
            // Traced: x0+x1 is 4+1 = 5, x2-16000 is 16256-16000 = 256 and 10/4 is 2.5, while ASN4
            // to ASN6 have no expression and stay 0; 判定值 is expected true.
            Assert.Equal(new object[] { true, 5f, 256f, 2.5f, 0f, 0f, 0f },
                new[] { "判定值", "ASN1", "ASN2", "ASN3", "ASN4", "ASN5", "ASN6" }.Select(n => calc.ResultDataDict[n]));
            // Every result is listed, zeros included, each after a single space.
            Assert.Equal(" ASN1=5 ASN2=256 ASN3=2.5 ASN4=0 ASN5=0 ASN6=0", calc.ShowText);
        }

        [Theory]
        [InlineData(0, "16", 4f)]
        [InlineData(1, "90", 1f)]
        [InlineData(2, "0", 1f)]
        [InlineData(3, "45", 1f)]
        [InlineData(4, "1.0", 16256f)]
        [InlineData(4, "-1", 49024f)]
        [InlineData(5, "1.00001", 84f)]
        [InlineData(9, "16", 0f)]
        public void Each_function_gives_its_value(int operate, string input, float expected)
        {
            // The input's constant is the InlineData input, and Context0 "x0" passes the function
            // result straight to ASN1.
            var job = Jobs.Load(Calc("Calc1", "IsUseInVar=\"True\" Context0=\"x0\"", Input("", "", operate, input)));
            job.Run(1);
            // Compared to four decimal places; operate 9 is expected to give 0.
            Assert.Equal(expected, (float)job["Calc1"].ResultDataDict["ASN1"], 4);
        }

        [Fact]
        public void Each_placeholder_gets_its_own_value_with_ten_or_more_inputs()
        {
            // Input j is the square root of (j + 1)², so x1 is 2 and x10 is 11.
            var inputs = Enumerable.Range(0, 11).Select(j => Input("", "", 0, ((j + 1) * (j + 1)).ToString())).ToArray();
            // x10+x1 must give 11+2 = 13 and x1*x10 must give 2*11 = 22, which holds only if x10
            // is read as one placeholder and not as x1 followed by 0.
            var job = Jobs.Load(Calc("Calc1", "IsUseInVar=\"True\" Context0=\"x10+x1\" Context1=\"x1*x10\"", inputs));
            job.Run(1);
            Assert.Equal(13f, job["Calc1"].ResultDataDict["ASN1"]);
            Assert.Equal(22f, job["Calc1"].ResultDataDict["ASN2"]);
        }

        [Fact]
        public void Remove_clears_only_what_names_the_removed_tool()
        {
            var job = Jobs.Load(Jobs.Measure("Tool1", "结果", "16") + Jobs.Measure("Tool10", "值", "9") +
                Calc("Calc1", "IsUseInVar=\"True\" Context0=\"Tool1.结果+x1\" Context1=\"Tool10.值*x1\"", Input("Tool1", "结果", 0), Input("Tool10", "值", 0)));
            // Tool10's name starts with Tool1, yet only the input and expression naming Tool1 are
            // expected to be cleared.
            job.Remove("Tool1");
            var reloaded = Host.Job.Load(job.FilePath);
            var calc = (dvCalculator)reloaded["Calc1"];
            Assert.Equal(new[] { "", "Tool10.值" }, calc.TxtDict.Select(t => t.QtData.ToString()));
            reloaded.Run(1);
            // ASN1 is 0 because its expression was cleared; ASN2 is Tool10's 9 times x1 = √9 = 3,
            // giving 27.
            Assert.Equal(0f, calc.ResultDataDict["ASN1"]);
            Assert.Equal(27f, calc.ResultDataDict["ASN2"]);
        }

        [Fact]
        public void Dialog_sets_expressions_and_inputs_kept_after_reload()
        {
            var job = Jobs.Load(Jobs.Measure("Tool1", "结果", "16") + Jobs.Measure("Tool2", "角度", "0") +
                Calc("Calc1", "IsUseInVar=\"False\" Context0=\"x0+1\"", Input("Tool1", "结果", 0)));
            job.Run(1);
            string shown = null, row = null;
            // The handler is registered before ShowDialog opens the form and runs against that
            // form; Dialogs.Done follows the call.
            Dialogs.Expect<FrmCalculator>(f =>
            {
                Assert.NotNull(f.Icon);
                Assert.Equal("Calc1", f.Text);
                var use = f.Find<CheckBox>("chkUseInVar");
                use.Focus();
                use.Checked = true;
                f.Find<TextBox>("tbxASN2").Text = "x1*2";
                f.Find<ComboBox>("cbxOperate").SelectedIndex = (int)OptFunc.Cos;
                f.Find<Button>("btnAdd").PerformClick();
                EvaJobs.Pick(f.Find<Button>("btnQuote"), "Tool2", "角度");
                f.Find<Button>("btnAdd").PerformClick();
                f.Find<Button>("btnRemove").PerformClick();
                f.Find<Button>("btnTest").PerformClick();
                shown = f.Find<TextBox>("tbxShowText").Text;
                // The second row's sixth column is expected to read 1, which matches the cosine of
                // Tool2's 角度 of 0.
                row = f.Find<ListView>("lvwContext").Items[1].SubItems[5].Text;
                f.Find<Button>("btnCancel").PerformClick();
            });
            // ShowDialog is expected to return true, and the edits are expected in the saved file,
            // although the form is closed with btnCancel.
            bool ok = job.ShowDialog("Calc1");
            Dialogs.Done();
            Assert.True(ok);
            // ASN1 is x0+1 = 4+1 = 5 and ASN2 is x1*2 = cos 0 × 2 = 2.
            Assert.Equal(" ASN1=5 ASN2=2 ASN3=0 ASN4=0 ASN5=0 ASN6=0", shown);
            Assert.Equal("1", row);

            var reloaded = Host.Job.Load(job.FilePath);
            var calc = (dvCalculator)reloaded["Calc1"];
            Assert.True(calc.IsUseInVar);
            Assert.Equal(new[] { "Tool1.结果", "Tool2.角度" }, calc.TxtDict.Select(t => t.QtData.ToString()));
            // Operate 2 on the second input is the Cos picked in the dialog.
            Assert.Equal(new[] { 0, 2 }, calc.TxtDict.Select(t => t.Operate));
            reloaded.Run(1);
            Assert.Equal(5f, calc.ResultDataDict["ASN1"]);
            Assert.Equal(2f, calc.ResultDataDict["ASN2"]);
        }
    }
}
