using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives modal dialogs from a test: while open() shows a dialog, step sees the forms that are
    /// open at each timer tick and acts on them as a user would.
    /// </summary>
    internal static class UiDriver
    {
        public static void WhileModal(Action open, Action<List<Form>> step)
        {
            int ticks = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                if (++ticks > 150)
                    forms.ForEach(f => f.Close());   // give up rather than hang the run
                else
                    step(forms);
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert(ticks <= 150, "the dialogs were not answered in time");
        }

        /// <summary>Clicks once the current tick has returned, since the click may open a dialog.</summary>
        public static void Click(Control owner, Control button)
        {
            owner.BeginInvoke((Action)(() => ((Button)button).PerformClick()));
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>The text of a message box form (Mono draws it from this field).</summary>
        public static string MessageText(Form box)
        {
            return Field<string>(box, "msgbox_text");
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition) throw new InvalidOperationException(message);
        }
    }
}
