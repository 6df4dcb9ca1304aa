using System.Windows.Forms;

namespace FenviRex.Revit.Extentions.Utilities
{
    /// <summary>A form with F1 help: OpenHelp handles the form's HelpRequested.</summary>
    public interface IF1Help
    {
        void OpenHelp(object sender, HelpEventArgs hlpevent);
    }
}
