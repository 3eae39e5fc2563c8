using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelnoTor.Tests
{
    /// <summary>
    /// Answers the modal dialogs a call opens: each expected step runs, in order, on the newest
    /// open form of its type, as a user would act in it. When a step fails, or forms are still
    /// open after the time limit, the open forms are closed and Done() throws.
    /// </summary>
    static class Dialogs
    {
        static readonly Queue<KeyValuePair<Type, Action<Form>>> steps = new Queue<KeyValuePair<Type, Action<Form>>>();
        static Timer timer;
        static DateTime deadline;
        static Exception failure;

        public static void Expect<T>(Action<T> step) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => step((T)f)));
            deadline = DateTime.Now.AddSeconds(30);
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += OnTick;
            }
            timer.Start();
        }

        static void OnTick(object sender, EventArgs e)
        {
            var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
            if (DateTime.Now > deadline && steps.Count > 0)
                Fail(Missing());
            if (steps.Count == 0) return;
            var form = open.LastOrDefault(f => f.GetType() == steps.Peek().Key);
            if (form == null) return;
            // Run outside the tick, so that a dialog the step opens gets ticks of its own.
            var step = steps.Dequeue().Value;
            form.BeginInvoke((Action)(() =>
            {
                try
                {
                    step(form);
                }
                catch (Exception ex)
                {
                    Fail(ex);
                }
            }));
        }

        static void Fail(Exception ex)
        {
            failure = failure ?? ex;
            steps.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.DialogResult = DialogResult.Cancel;
        }

        static Exception Missing()
        {
            return new TimeoutException("No " + steps.Peek().Key.Name + " opened");
        }

        /// <summary>Throws what went wrong in a step, or that an expected dialog never opened.</summary>
        public static void Done()
        {
            var ex = failure ?? (steps.Count > 0 ? Missing() : null);
            failure = null;
            steps.Clear();
            if (ex != null) throw new Exception("Dialog step failed", ex);
        }

        /// <summary>A control of the form by its name.</summary>
        public static T Find<T>(this Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Selects the row of a list whose first columns hold the given texts.</summary>
        public static void Select(this ListView list, params string[] texts)
        {
            var item = list.Items.Cast<ListViewItem>().First(i => texts.Select((t, n) => i.SubItems[n].Text == t).All(b => b));
            item.Selected = true;
            item.Focused = true;
        }
    }
}
