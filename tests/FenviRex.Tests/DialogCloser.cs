using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenviRex.Tests
{
    /// <summary>
    /// Closes every open Windows Forms window from a timer on the test's thread, so a modal dialog
    /// the code under test shows returns. Records what each closed window said.
    /// </summary>
    internal sealed class DialogCloser : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 200 };

        public List<string> Closed { get; } = new List<string>();

        public DialogCloser()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Closed.Add(Describe(form));
                    form.Close();
                }
            };
            _timer.Start();
        }

        public string All => string.Join("\n", Closed);

        // A message box draws its text itself (Mono keeps it in a private field), other forms in controls.
        private static string Describe(Control control)
        {
            var text = control.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(control);
            return control.Text + " " + text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(Describe));
        }

        public void Dispose() => _timer.Dispose();
    }
}
