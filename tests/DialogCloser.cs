using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The host's services live in one static registry (GContext), so tests must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BatchConvert.Tests
{
    /// <summary>
    /// Test helper: while an action runs on the UI thread, closes every modal dialog it opens (a
    /// message box, a confirm dialog) and records the dialogs' texts.
    /// </summary>
    public static class DialogCloser
    {
        public static List<string> Run(Action action)
        {
            return Run(action, form => form.Close());
        }

        /// <summary>Runs the action; each dialog it opens is handed to answer, which closes it.</summary>
        public static List<string> Run(Action action, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!before.Contains(form) && form.Modal)
                        {
                            seen.Add(form.Text + "|" + string.Join("|", AllTexts(form)));
                            answer(form);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        private static IEnumerable<string> AllTexts(Control control)
        {
            // Mono's message box draws its text: it is kept in a private field, not in a child control.
            System.Reflection.FieldInfo drawnText = control.GetType().GetField("msgbox_text",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (drawnText != null)
            {
                yield return (string)drawnText.GetValue(control);
            }
            foreach (Control child in control.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text))
                {
                    yield return child.Text;
                }
                foreach (string text in AllTexts(child))
                {
                    yield return text;
                }
            }
        }
    }
}
