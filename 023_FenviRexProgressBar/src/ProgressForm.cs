/*
 * Builds the fixed-size, topmost progress dialog that Progress drives through three write-only
 * setters on the form's thread; Cancel only hides the form, so Progress can show it again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FenviRex.ProgressBar
{
    internal class ProgressForm : Form
    {
        private readonly Label _label = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleLeft };
        private readonly System.Windows.Forms.ProgressBar _bar = new System.Windows.Forms.ProgressBar { Dock = DockStyle.Top, Height = 22 };
        private readonly Button _cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom };

        public ProgressForm()
        {
            Text = "FenviRex";
            Width = 420;
            Height = 140;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            // Docked controls are laid out from the last added to the first, so the label takes
            // the top, the bar sits under it and Cancel takes the bottom.
            Controls.AddRange(new Control[] { _cancel, _bar, _label });
            _cancel.Click += (s, e) => Hide();
        }

        public string Message { set => _label.Text = value; }

        public bool Marquee { set => _bar.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous; }

        public bool CancelButtonVisible { set => _cancel.Visible = value; }
    }
}
