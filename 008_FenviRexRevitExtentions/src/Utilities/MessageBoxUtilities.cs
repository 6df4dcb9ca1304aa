using System.Windows.Forms;
using Ac.Mui;

namespace FenviRex.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        /// <summary>
        /// Shows the text in a modal message box with the icon. topMost keeps the box in front of
        /// every window (the add-ins' host included); withCancel adds a Cancel button to OK.
        /// </summary>
        public static DialogResult ShowMessage1(string text, MessageBoxIcon icon, bool topMost, bool withCancel)
        {
            var buttons = withCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            string caption = Localization.GetString("messageBoxCaptionMessage");
            if (!topMost)
                return MessageBox.Show(text, caption, buttons, icon);
            using (var owner = new Form { TopMost = true, ShowInTaskbar = false })
                return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
