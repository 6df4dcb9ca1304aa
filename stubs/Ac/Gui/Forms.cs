// Stand-in for the maker's shared library Ac.Gui.Forms: the shared error dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ac.Gui.Forms
{
    public static class ExceptionHandler
    {
        /// <summary>Shows the exception's message and details in a modal error dialog.</summary>
        public static void Show(Exception ex)
        {
            using (var form = new Form { Text = "Error", Width = 520, Height = 320, StartPosition = FormStartPosition.CenterScreen, TopMost = true })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                var details = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = ex.ToString() };
                var message = new Label { Text = ex.Message, Dock = DockStyle.Top, Height = 48, ForeColor = Color.DarkRed };
                form.Controls.AddRange(new Control[] { details, message, ok });
                form.AcceptButton = ok;
                form.ShowDialog();
            }
        }
    }
}
