using System.Windows.Forms;

namespace FenviRex.ProgressBar
{
    /// <summary>
    /// One shared progress window: a text, a progress bar and a Cancel button that Cancel hides the
    /// window with. Show and Hide may be called from any thread; the window lives on the thread that
    /// first shows it.
    /// </summary>
    public static class Progress
    {
        private static ProgressForm _form;
        private static bool _cancelButtonHidden;

        /// <summary>From now on progress windows show no Cancel button.</summary>
        public static void HideCancelButton()
        {
            _cancelButtonHidden = true;
            Run(form => form.CancelButtonVisible = false);
        }

        /// <summary>Shows the window with the text; marquee runs the bar without an end.</summary>
        public static void Show(string text, bool marquee)
        {
            if (_form == null || _form.IsDisposed)
                _form = new ProgressForm();
            Run(form =>
            {
                form.Message = text;
                form.Marquee = marquee;
                form.CancelButtonVisible = !_cancelButtonHidden;
                form.Show();
                form.Refresh();
            });
        }

        /// <summary>Hides the window; dispose also closes it, so the next Show builds a new one.</summary>
        public static void Hide(bool dispose)
        {
            Run(form =>
            {
                if (dispose)
                    form.Close();
                else
                    form.Hide();
            });
        }

        private static void Run(System.Action<ProgressForm> action)
        {
            var form = _form;
            if (form == null || form.IsDisposed)
                return;
            if (form.InvokeRequired)
                form.Invoke(action, form);
            else
                action(form);
        }
    }
}
